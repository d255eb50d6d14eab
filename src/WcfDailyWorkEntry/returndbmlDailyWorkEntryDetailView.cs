/*
 * Pairs dbmlDailyWorkEntryDetailView rows with a dbmlStatus; both are created along with each
 * instance, so neither public field starts out null.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;


        public class returndbmlDailyWorkEntryDetailView
        {
            #region Class Properties
            public ObservableCollection<dbmlDailyWorkEntryDetailView> objdbmlDailyWorkEntryDetailView = new ObservableCollection<dbmlDailyWorkEntryDetailView>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();


            #endregion

        }
}
