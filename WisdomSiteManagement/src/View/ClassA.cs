/*
 * Three plain data classes, each holding a single string property and no behaviour.
 */
namespace WisdomSiteManagement.View
{
    public class ClassA
    {
        public string Name { get; set; }
    }

    public class ClassB
    {
        public string Age { get; set; }
    }

    public class ClassC
    {
        public string Sex { get; set; }
    }
}
