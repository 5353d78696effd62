/*
 * Loads a named assembly from the folder of the running assembly and creates an instance of the
 * first class in it that implements a given interface. The bool result reports success, and the
 * created object comes back through the out parameter.
 */
using System;
using System.Reflection;

namespace CLIP.eForm.Viewer
{
    public class InterfaceCreateUtility
    {
        /// <summary>
        /// Cached after the first successful load, so later calls reuse it and their assemName is
        /// only checked for emptiness.
        /// </summary>
        Assembly _assem = null;

        public bool GetInstanceByInterface(out object objInstance, string interfaceName, string assemName)
        {
            objInstance = null;

            if (string.IsNullOrEmpty(assemName))
            {
                return false;
            }

            if (_assem == null)
            {
                string path = string.Empty;
                UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                path = Uri.UnescapeDataString(uri.Path);
                // Cuts the path at the last occurrence of the running assembly's name, so
                // "/app/bin/Viewer.dll" with name "Viewer" leaves "/app/bin/".
                path = path.Substring(0, path.LastIndexOf(Assembly.GetExecutingAssembly().GetName().Name));

                try
                {
                    _assem = Assembly.LoadFrom(path + assemName);
                }
                catch
                {
                    return false;
                }

                if (_assem == null)
                {
                    return false;
                }
            }

            Type[] types = _assem.GetTypes();
            Type type = null;
            foreach (var item in types)
            {
                if (item.IsClass)
                {
                    // Matches the interface by name, and the first matching class in GetTypes
                    // order wins.
                    if (item.GetInterface(interfaceName) != null)
                    {
                        type = item;
                        break;
                    }
                }
            }

            if (type == null)
            {
                return false;
            }

            objInstance = _assem.CreateInstance(type.FullName);

            return true;
        }
    }
}
