/*
 * Pairs dbmlDesignation objects with a dbmlStatus; both are created along with each instance, so
 * neither starts out null.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;


        public class returndbmlDesignation
        {
            #region Class Properties
            public ObservableCollection<dbmlDesignation> objdbmlDesignation = new ObservableCollection<dbmlDesignation>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();


            #endregion

        }
}
