using UnityEngine;

namespace CalneTia {
    public class PluginProtocol {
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
            string theValue = string.Empty;

            // The plugin's Java side answers these calls by their method names.
            theValue = PluginUtils.CallJavaStringFuncWithName(this, "getPluginVersion");

            return theValue;
        }

        public virtual string GetSDKVersion() {
            string theValue = string.Empty;
            theValue = PluginUtils.CallJavaStringFuncWithName(this, "getSDKVersion");
            return theValue;
        }

        public virtual void SetDebugMode(bool bDebug) {
            PluginUtils.CallJavaFunctionWithOneParam<bool>(this, "setDebugMode", bDebug);
        }
    }
}
