/*
 * Pairs dbmlClient objects with a dbmlStatus. Field initialisers create both, so a new instance
 * has no null members.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;


        public class returndbmlClient
        {
            #region Class Properties
            public ObservableCollection<dbmlClient> objdbmlClient = new ObservableCollection<dbmlClient>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();


            #endregion

        }
}
