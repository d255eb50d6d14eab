/*
 * Wraps only a dbmlStatus, created along with each instance, so it starts non-null.
 */
namespace WcfDailyWorkEntry
{
        public class returndbmlStatus
        {

            #region Class Properties
            public dbmlStatus objdbmlStatus = new dbmlStatus();


            #endregion

        }
}
