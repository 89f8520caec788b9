using System.Windows.Forms;

namespace ServerUeberwachungLight
{
    /// <summary>
    /// Meldungsfenster: Info.PopUp_anzeigen zeigt es, schreibt die Meldung in den Titel und
    /// schliesst es nach der Anzeigezeit wieder.
    /// </summary>
    class PopUp : Form
    {
        public PopUp()
        {
            TopMost = true;
            Width = 500;
            Height = 80;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
