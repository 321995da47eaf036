/*
 * Extension methods that record an MDI tab manager's selected page as a TabbedMdiManagerLayout by
 * its caption text and restore that selection later by matching the text. ApplyLayout's return
 * value tells whether a page was selected.
 */
using System.Linq;
using DevExpress.XtraTabbedMdi;

namespace Jalterex.DevExpressExtensions.Layout.Extensions
{
    public static class TabbedMdiManagerLayoutExtensions
    {
        public static TabbedMdiManagerLayout ReadLayout( this XtraTabbedMdiManager mdiManager )
        {
            TabbedMdiManagerLayout layout = new TabbedMdiManagerLayout();

            if( mdiManager != null && mdiManager.SelectedPage != null )
            {
                layout.SelectedPageName = mdiManager.SelectedPage.Text;
            }

            return layout;
        }

        public static bool ApplyLayout( this XtraTabbedMdiManager mdiManager, TabbedMdiManagerLayout layout )
        {
            if( layout == null )
            {
                return false;
            }

            if( string.IsNullOrEmpty( layout.SelectedPageName ) )
            {
                return false;
            }

            // Matching uses exact, case-sensitive string equality on Text. OrderBy is a stable
            // sort, so when several pages share the caption, the first of them in Pages order is
            // chosen.
            XtraMdiTabPage xtraPage = mdiManager.Pages.Cast<XtraMdiTabPage>()
                                                      .OrderBy( x => x.Text )
                                                      .FirstOrDefault( x => x.Text == layout.SelectedPageName );

            if( xtraPage == null )
            {
                return false;
            }

            mdiManager.SelectedPage = xtraPage;

            return true;
        }
    }
}
