/*
 * Groups three collections (employee login view rows, daily work entries and daily work entry
 * detail view rows) with one dbmlStatus, so a single object can return them together. Field
 * initialisers create all four members before the empty constructor body runs.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;


        public class returndbmlEmployeeView
        {
            /// <summary>
            /// Adds nothing to construction, since the field initialisers have already created
            /// every member.
            /// </summary>
            public returndbmlEmployeeView()
            {
              
            }

            #region Class Properties

            public ObservableCollection<dbmlEmployeeLoginView> objdbmlEmployeeLoginView = new ObservableCollection<dbmlEmployeeLoginView>();
            public ObservableCollection<dbmlDailyWorkEntry> objdbmlDailyWorkEntry = new ObservableCollection<dbmlDailyWorkEntry>();
            public ObservableCollection<dbmlDailyWorkEntryDetailView> objdbmlDailyWorkEntryDetailView = new ObservableCollection<dbmlDailyWorkEntryDetailView>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();


            #endregion
        }
}
