/*
 * Base for a named plugin whose version queries and debug switch go through PluginUtils, each call
 * passing this instance and a Java method name.
 */
using UnityEngine;

namespace CalneTia {
    public class PluginProtocol {
        /// <summary>
        /// Null until SetPluginName or a subclass assigns it.
        /// </summary>
        protected string m_PluginName;

        public PluginProtocol() {
        }

        public void SetPluginName(string name) {
            this.m_PluginName = name;
        }

        public string GetPluginName() {
            return this.m_PluginName;
        }

        public virtual string GetPluginVersion() {
            // The plugin's Java side answers these calls by their method names.
            return PluginUtils.CallJavaStringFuncWithName(this, "getPluginVersion");
        }

        public virtual string GetSDKVersion() {
            return PluginUtils.CallJavaStringFuncWithName(this, "getSDKVersion");
        }

        public virtual void SetDebugMode(bool bDebug) {
            // The generic argument fixes the single parameter's type as bool for the Java call.
            PluginUtils.CallJavaFunctionWithOneParam<bool>(this, "setDebugMode", bDebug);
        }
    }
}
