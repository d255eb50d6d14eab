/*
 * Pairs dbmlProject objects with a dbmlStatus; both are created along with each instance, so
 * neither starts out null.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;


        public class returndbmlProject
        {
            #region Class Properties
            public ObservableCollection<dbmlProject> objdbmlProject = new ObservableCollection<dbmlProject>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();


            #endregion

        }
}
