/*
 * Pairs dbmlrptDailyWorkEntryDetail rows with a dbmlStatus. Field initialisers create both, so a
 * new instance starts with an empty collection rather than null.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;


        public class returndbmlrptDailyWorkEntryDetail
        {
            #region Class Properties
            public ObservableCollection<dbmlrptDailyWorkEntryDetail> objdbmlrptDailyWorkEntryDetail = new ObservableCollection<dbmlrptDailyWorkEntryDetail>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();


            #endregion

        }
}
