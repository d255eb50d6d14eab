/*
 * Pairs dbmlDailyWorkEntryDetail objects with a dbmlStatus. Field initialisers create both, so a
 * new instance starts with an empty collection, not null.
 */
using System.Collections.ObjectModel;


namespace WcfDailyWorkEntry
{
        public class returndbmlDailyWorkEntryDetail
        { 
            #region Class Properties

            public ObservableCollection<dbmlDailyWorkEntryDetail> objdbmlDailyWorkEntryDetail = new ObservableCollection<dbmlDailyWorkEntryDetail>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();
            #endregion

        }
}
