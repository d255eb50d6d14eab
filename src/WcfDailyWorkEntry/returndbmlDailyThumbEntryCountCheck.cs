/*
 * Carries one integer count, 0 until it is set, alongside a dbmlStatus created with each instance.
 */
namespace WcfDailyWorkEntry
{
        public class returndbmlDailyThumbEntryCountCheck
        {
            #region Class Properties
            public int CountCheck { get; set; }
            public dbmlStatus objdbmlStatus = new dbmlStatus();
            #endregion
        }
}
