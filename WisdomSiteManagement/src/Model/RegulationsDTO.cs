/*
 * Holds one regulation as an ID and name, with no change notification. ViolationDTO has a property
 * of the same name, RegulationsID.
 */
namespace WisdomSiteManagement.Model
{
    public class RegulationsDTO
    {
        string regulationsID = string.Empty;

        public string RegulationsID
        {
            get { return regulationsID; }
            set { regulationsID = value; }
        }

        string regulationsName = string.Empty;

        public string RegulationsName
        {
            get { return regulationsName; }
            set { regulationsName = value; }
        }
    }
}
