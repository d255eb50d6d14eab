/*
 * Holds dbmlEmployeeView objects rather than dbmlEmployee ones, together with a dbmlStatus; both
 * members exist from construction.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;


        public class returndbmlEmployee
        {
            #region Class Properties
            public ObservableCollection<dbmlEmployeeView> objdbmlEmployeeView = new ObservableCollection<dbmlEmployeeView>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();


            #endregion

        }
}
