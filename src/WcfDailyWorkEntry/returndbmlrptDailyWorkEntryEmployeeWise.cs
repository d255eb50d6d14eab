/*
 * Pairs dbmlrptDailyWorkEntryEmployeeWise rows with a dbmlStatus. Field initialisers create both,
 * so a new instance starts with an empty collection rather than null.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;


        public class returndbmlrptDailyWorkEntryEmployeeWise
        {
            #region Class Properties
            public ObservableCollection<dbmlrptDailyWorkEntryEmployeeWise> objdbmlrptDailyWorkEntryEmployeeWise = new ObservableCollection<dbmlrptDailyWorkEntryEmployeeWise>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();


            #endregion

        }
}
