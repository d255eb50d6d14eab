/*
 * Holds dbmlHolidayView rows in a field named objdbmlHoliday, plus a dbmlStatus; both exist from
 * construction.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;

        public class returndbmlHoliday
        {
            #region Class Properties
            public ObservableCollection<dbmlHolidayView> objdbmlHoliday = new ObservableCollection<dbmlHolidayView>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();


            #endregion
        }
}
