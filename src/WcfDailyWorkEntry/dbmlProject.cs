/*
 * LINQ to SQL reads rows of the table named in the Table attribute into this class, writing each
 * column straight into the private field that its Storage setting names rather than going through
 * the setter; the properties then just read and write those fields.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    [global::System.Data.Linq.Mapping.TableAttribute(Name="[Master].Project")]
    public class dbmlProject
    {
        public dbmlProject()
        {
        }

        private int _ProjectId;

        /// <summary>
        /// Null when the row has no client, since its column is Int without NOT NULL, unlike
        /// ProjectId.
        /// </summary>
        private System.Nullable<int> _ClientId;

        private string _ProjectName;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProjectId", DbType="Int NOT NULL")]
        public int ProjectId
        {
            get
            {
                return this._ProjectId;
            }
            set
            {
                if ((this._ProjectId != value))
                {
                    this._ProjectId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientId", DbType="Int")]
        public System.Nullable<int> ClientId
        {
            get
            {
                return this._ClientId;
            }
            set
            {
                // Lifted != treats two nulls as equal, so writing null over null is skipped, while
                // writing null over 3 assigns and clears the client.
                if ((this._ClientId != value))
                {
                    this._ClientId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProjectName", DbType="NVarChar(100)")]
        public string ProjectName
        {
            get
            {
                return this._ProjectName;
            }
            set
            {
                if ((this._ProjectName != value))
                {
                    this._ProjectName = value;
                }
            }
        }
    }
}
