/*
 * Pairs a Java class name with an Android Java object reference.
 */
using UnityEngine;

namespace CalneTia
{
    public class PluginJavaData
    {
        public PluginJavaData()
        {
        }

        public string jclassName;
        public AndroidJavaObject jObj;
    }
}
