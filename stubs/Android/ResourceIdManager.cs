// Stand-in for the Android runtime's ResourceIdManager: the one Android call that
// DashboardDroid's generated Resource class makes. It lets that part build off Android;
// on a device the real runtime updates the resource ids.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
