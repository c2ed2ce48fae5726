/*
 * Holds one patrol point as an ID and name pair, with no change notification. Both fields start as
 * empty strings.
 */
namespace WisdomSiteManagement.Model
{
    public class PatrolPointDTO
    {
        string id = string.Empty;

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        string name = string.Empty;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

    }
}
