/*
 * Holds one grid row: an integer and two strings, all set by the constructor and exposed as
 * read-write properties that MainPage binds to the grid.
 */
namespace example_RadGridView_SL3
{
    public class Data
    {
        private int _myInt;
        private string _myString;
        private string _myString1;

        /// <summary>
        /// Arguments map in order: SNo to MyInt, PhoneExt to MyString, PhoneNo to MyString1.
        /// </summary>
        public Data(int SNo, string PhoneExt, string PhoneNo) {
            _myInt = SNo;
            _myString = PhoneExt;
            _myString1 = PhoneNo;
        }

        public int MyInt {
            get { return _myInt;  }
            set { _myInt = value; }
        }

        public string MyString
        {
            get { return _myString; }
            set { _myString = value; }
        }

        public string MyString1
        {
            get { return _myString1; }
            set { _myString1 = value; }
        }
    }
}
