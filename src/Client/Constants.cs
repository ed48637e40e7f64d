using ZENDADOR.Abstract;

namespace ZENDADOR.Client
{
    /// <summary>
    /// The ModuleVersion fields are static but neither readonly nor const, so any code can reassign
    /// these thresholds.
    /// </summary>
    public static class Constants
    {
        public const int URLParameterMaxLength = 260;

        /// <summary>
        /// Hashed password in URL was implemented to module.version 4.2.52
        /// </summary>
        public static ModuleVersion HASHED_PASSWORD_FROM_VERSION = new ModuleVersion(4, 2, 52);
        
        /// <summary>
        /// UserServices.Get is implemented from PCVis 1.0.30127
        /// </summary>
        public static ModuleVersion USER_SERVICES_GET_FROM_ZENDADOR_VERSION = new ModuleVersion(1, 0, 30127);
    }
}
