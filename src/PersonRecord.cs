/// <summary>
/// Plain data holders for a person. PersonRecord carries identity fields and a ResourceCount, and
/// PersonSummary carries an id, name, title, age and remark. All fields are public and mutable.
/// </summary>
public class PersonRecord
{
    public string Name;
    public string IdCardNumber;
    public int ResourceCount;
    public string Description;
    public string Sex;
    public string Birthday;
    public string Address;
    public PersonRecord()
    { 
    }
    /// <summary>
    /// Copies each argument, in order, into its matching field. The empty constructor leaves the
    /// strings null and ResourceCount at zero.
    /// </summary>
    public PersonRecord(string _name,string _idcard,int _res,string _description,string _sex,string _birthday,string _address){
         Name = _name;
         IdCardNumber = _idcard;
         ResourceCount = _res;
         Description = _description;
         Sex = _sex;
         Birthday = _birthday;
         Address = _address;
    }
   
}

public class PersonSummary
{
    public int Id;
    public string Name;
    public string Title;
    public int Age;
    public string Remark;
    public PersonSummary()
    {
    
    }
}
