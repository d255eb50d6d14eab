/*
 * Bundles attendance register view rows with a dbmlStatus. Both are created along with each
 * instance, so neither starts out null.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;


        public class returndbmlAttendanceRegisterView
        {
            #region Class Properties

            public ObservableCollection<dbmlAttendanceRegisterView> objdbmlAttendanceRegisterView = new ObservableCollection<dbmlAttendanceRegisterView>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();


            #endregion

        }
}
