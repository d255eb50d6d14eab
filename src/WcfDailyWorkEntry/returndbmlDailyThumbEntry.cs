/*
 * Pairs dbmlDailyThumbEntry objects with a dbmlStatus; both are created along with each instance,
 * so neither starts out null.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;


        public class returndbmlDailyThumbEntry
        {
            #region Class Properties
            public ObservableCollection<dbmlDailyThumbEntry> objdbmlDailyThumbEntry = new ObservableCollection<dbmlDailyThumbEntry>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();
            #endregion
        }
}
