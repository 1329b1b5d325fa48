/*
 * Data entity whose private backing fields sit behind simple get/set properties covering login
 * name, full name, password, contact details, group and company keys, an active flag and three
 * timestamps. Four virtual collections link the user to Purchase entities, and the constructor
 * fills each of them with its own empty List so they can be added to at once. No property
 * validates or transforms its value, so any format or length rules have to be enforced by the code
 * that sets them.
 */
namespace Data.Models
{
    public class User
    {
        private int _id;
        private string _userName;
        private string _fullName;
        private string _password;
        private string _email;
        private string _phone;
        private string _avartar;
        /// <summary>
        /// GroupID and CompanyID hold bare nullable keys; this class has no navigation objects for
        /// them, and null means no value was set.
        /// </summary>
        private System.Nullable<int> _groupId;
        private System.Nullable<bool> _active;
        /// <summary>
        /// The three timestamps are nullable, so an unset date reads as null rather than
        /// DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> _lastLoginDate;
        private System.Nullable<System.DateTime> _lastPasswordChangedDate;
        private System.Nullable<System.DateTime> _createdDate;
        private System.Nullable<int> _companyId;
        /// <summary>
        /// These four collections share one element type and are told apart only by name; each is a
        /// separate list, so a Purchase added to one does not show up in the others.
        /// </summary>
        private System.Collections.Generic.ICollection<Purchase> _purchases;
        private System.Collections.Generic.ICollection<Purchase> _purchases1;
        private System.Collections.Generic.ICollection<Purchase> _purchases2;
        private System.Collections.Generic.ICollection<Purchase> _purchases3;

        public User()
        {
            this.Purchases = new System.Collections.Generic.List<Purchase>();
            this.Purchases1 = new System.Collections.Generic.List<Purchase>();
            this.Purchases2 = new System.Collections.Generic.List<Purchase>();
            this.Purchases3 = new System.Collections.Generic.List<Purchase>();
        }
    
        public int ID { get => _id; set => _id = value; }
        public string UserName { get => _userName; set => _userName = value; }
        public string FullName { get => _fullName; set => _fullName = value; }
        public string Password { get => _password; set => _password = value; }
        public string Email { get => _email; set => _email = value; }
        public string Phone { get => _phone; set => _phone = value; }
        public string Avartar { get => _avartar; set => _avartar = value; }
        public System.Nullable<int> GroupID { get => _groupId; set => _groupId = value; }
        public System.Nullable<bool> Active { get => _active; set => _active = value; }
        public System.Nullable<System.DateTime> LastLoginDate { get => _lastLoginDate; set => _lastLoginDate = value; }
        public System.Nullable<System.DateTime> LastPasswordChangedDate { get => _lastPasswordChangedDate; set => _lastPasswordChangedDate = value; }
        public System.Nullable<System.DateTime> CreatedDate { get => _createdDate; set => _createdDate = value; }
        public System.Nullable<int> CompanyID { get => _companyId; set => _companyId = value; }

        public virtual System.Collections.Generic.ICollection<Purchase> Purchases { get => _purchases; set => _purchases = value; }
        public virtual System.Collections.Generic.ICollection<Purchase> Purchases1 { get => _purchases1; set => _purchases1 = value; }
        public virtual System.Collections.Generic.ICollection<Purchase> Purchases2 { get => _purchases2; set => _purchases2 = value; }
        public virtual System.Collections.Generic.ICollection<Purchase> Purchases3 { get => _purchases3; set => _purchases3 = value; }
    }
}
