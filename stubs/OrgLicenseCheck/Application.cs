// Stand-in for the licence component OrgLicenseCheck; see README "Stand-ins".
// It grants no licence: Login and UpdateLicense always refuse, so the program runs in demo mode.
namespace OrgLicenseCheck
{
    public interface Application
    {
        bool Login(ref string product, ref string appPath, ref string company, ref OrgDbServer31.Database database);

        bool UpdateLicense(ref string product, ref string appPath, ref string company, ref OrgDbServer31.Database database);
    }

    public class ApplicationClass : Application
    {
        /// <summary>Refuses: no licence is registered, the company name stays as given.</summary>
        public bool Login(ref string product, ref string appPath, ref string company, ref OrgDbServer31.Database database)
        {
            return false;
        }

        /// <summary>Refuses: no licence can be registered.</summary>
        public bool UpdateLicense(ref string product, ref string appPath, ref string company, ref OrgDbServer31.Database database)
        {
            return false;
        }
    }
}
