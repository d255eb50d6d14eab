/*
 * Pairs dbmlProperty objects with a dbmlStatus; both are created along with each instance, so
 * neither starts out null.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;


        public class returndbmlProperty
        {
            #region Class Properties
            public ObservableCollection<dbmlProperty> objdbmlProperty = new ObservableCollection<dbmlProperty>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();


            #endregion

        }
}
