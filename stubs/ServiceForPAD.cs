// Stand-in for the PAD web-service client: the program creates it but calls none of its members.
namespace WisdomSiteManagement.ServiceForPAD
{
    public class ServiceForPAD
    {
    }
}
