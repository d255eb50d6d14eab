/*
 * Pairs a collection of dbmlBaseThumbEntry objects with a dbmlStatus; both are created along with
 * each instance, so neither starts out null.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;


        public class returndbmlBaseThumbEntry
        {
            #region Class Properties
            public ObservableCollection<dbmlBaseThumbEntry> objdbmlBaseThumbEntry = new ObservableCollection<dbmlBaseThumbEntry>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();


            #endregion
        }
}
