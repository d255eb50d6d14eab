/*
 * Pairs dbmlDailyWorkEntry objects with a dbmlStatus; both are created along with each instance,
 * so neither starts out null.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;


        public class returndbmlDailyWorkEntry
        {
            #region Class Properties
            public ObservableCollection<dbmlDailyWorkEntry> objdbmlDailyWorkEntry = new ObservableCollection<dbmlDailyWorkEntry>();          
            public dbmlStatus objdbmlStatus = new dbmlStatus();
            #endregion
        }
}
