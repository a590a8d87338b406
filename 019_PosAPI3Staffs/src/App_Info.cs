/*
 * Holds four path-like settings as plain read/write strings: the application directory, the
 * current directory, the database and the work directory. There are no defaults and no validation,
 * so each value reads null until it is assigned. Service_Info exposes one instance through its
 * appInfo property.
 */
namespace PosAPI3_Staffs
{
    public class App_Info
    {
        /// <summary>
        /// Only the matching property setters below write these backing fields, and no constructor
        /// fills them.
        /// </summary>
        private string _applicationDir;
        private string _currentDir;
        private string _database;
        private string _workDir;

        public string applicationDir
        {
            get
            {
                return _applicationDir;
            }
            set
            {
                _applicationDir = value;
            }
        }

        public string currentDir
        {
            get
            {
                return _currentDir;
            }
            set
            {
                _currentDir = value;
            }
        }

        public string database
        {
            get
            {
                return _database;
            }
            set
            {
                _database = value;
            }
        }

        public string workDir
        {
            get
            {
                return _workDir;
            }
            set
            {
                _workDir = value;
            }
        }
    }
}
