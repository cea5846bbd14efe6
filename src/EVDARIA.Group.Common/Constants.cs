namespace EVDARIA.Group.Common
{
    public static class Constants
    {
        public static class ModuleCodes
        {
        }
    }
}
