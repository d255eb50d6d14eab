/*
 * Pairs dbmlDailyThumbEntryView rows with a dbmlStatus. Field initialisers create both, so a new
 * instance starts with an empty collection rather than null.
 */
namespace WcfDailyWorkEntry
{
    using System.Collections.ObjectModel;
        public class returndbmlDailyThumbEntryView
        {
            #region Class Properties

            public ObservableCollection<dbmlDailyThumbEntryView> objdbmlDailyThumbEntryView = new ObservableCollection<dbmlDailyThumbEntryView>();
            public dbmlStatus objdbmlStatus = new dbmlStatus();
            #endregion
        }
}
