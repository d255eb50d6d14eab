/*
 * Declares an empty class whose only constructor does nothing.
 */
namespace WcfDailyWorkEntry
{
        public class ReturnClass
        {
            public ReturnClass()
            {
              
            }
        }
}
