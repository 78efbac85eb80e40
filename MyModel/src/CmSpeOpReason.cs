/*
 * Maps one row of the cm_spe_op_reason table onto an object with four string properties. On each
 * property, a TableProperty attribute gives its column name and MySQL Varchar type.
 */
namespace MyModel
{
    [TableProperty("cm_spe_op_reason")]
    public class CmSpeOpReason : CmChain
    {
        /// <summary>
        /// The backing fields are stored and returned unchanged, with no validation, so a null or
        /// empty value passes straight through.
        /// </summary>
        private string _reaId;

        /// <summary>
        /// The column names use underscores where the property names do not, so the attribute, not
        /// the property name, gives the column.
        /// </summary>
        [TableProperty("rea_id", MySqlDbType.Varchar)]
        public string reaId
        {
            get { return _reaId; }
            set { _reaId = value; }
        }
        private string _name;

        [TableProperty("name", MySqlDbType.Varchar)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _reaType;

        [TableProperty("rea_type", MySqlDbType.Varchar)]
        public string reaType
        {
            get { return _reaType; }
            set { _reaType = value; }
        }
        private string _notes;

        [TableProperty("notes", MySqlDbType.Varchar)]
        public string notes
        {
            get { return _notes; }
            set { _notes = value; }
        }
    }
}
