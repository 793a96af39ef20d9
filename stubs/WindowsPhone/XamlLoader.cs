// Stand-in for Silverlight's XAML reader behind Application.LoadComponent: reads the app's embedded
// XAML. The root element's attributes and children apply to the component itself; other elements
// become stand-in objects. An attribute sets the property of that name or hooks the component's
// method of that name to the event of that name; x:Name registers the element for FindName. What no
// stand-in type has (fonts, brushes, margins, {StaticResource ...}, attached properties) is skipped.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Xml.Linq;

namespace WindowsPhone
{
    internal static class XamlLoader
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static readonly string[] PresentationNamespaces =
        {
            "System.Windows", "System.Windows.Controls", "System.Windows.Shapes", "System.Windows.Media.Animation"
        };

        internal static void Load(object component, Uri resourceLocator)
        {
            Apply(component, Read(resourceLocator), component);
        }

        /// <summary>The class that the page's x:Class names, or null when the app has no such page.</summary>
        internal static Type ClassOf(Uri page)
        {
            XElement root = Read(page);
            return root == null ? null : FindType((string)root.Attribute(X + "Class"));
        }

        /// <summary>"/Assembly;component/Page.xaml" in that assembly, "/Page.xaml" in the app's.</summary>
        private static XElement Read(Uri uri)
        {
            string path = uri.OriginalString.Split('?')[0].TrimStart('/');
            Assembly assembly = Application.Current.GetType().Assembly;
            int component = path.IndexOf(";component/");
            if (component >= 0)
            {
                assembly = Assembly.Load(path.Substring(0, component));
                path = path.Substring(component + ";component/".Length);
            }
            using (Stream stream = assembly.GetManifestResourceStream(path))
                return stream == null ? null : XElement.Load(stream);
        }

        private static void Apply(object target, XElement element, object component)
        {
            foreach (XAttribute attribute in element.Attributes())
            {
                if (attribute.Name == X + "Name" && component is FrameworkElement)
                    ((FrameworkElement)component).Names[attribute.Value] = target;
                else if (target != null && attribute.Name.Namespace == XNamespace.None
                    && !attribute.Name.LocalName.Contains('.') && !attribute.Value.StartsWith("{"))
                    Set(target, attribute.Name.LocalName, attribute.Value, component);
            }
            foreach (XElement child in element.Elements())
            {
                int dot = child.Name.LocalName.IndexOf('.');
                if (dot < 0)
                {
                    // The child is created and named but is added to no parent, whereas
                    // Silverlight makes it the parent's content or child.
                    Create(child, component);
                    continue;
                }
                // A property element, such as Page.Resources or Application.ApplicationLifetimeObjects.
                PropertyInfo property = target == null ? null : target.GetType().GetProperty(child.Name.LocalName.Substring(dot + 1));
                object collection = property == null ? null : property.GetValue(target);
                foreach (XElement item in child.Elements())
                {
                    object value = Create(item, component);
                    if (value != null && collection is IDictionary)
                        ((IDictionary)collection)[(string)item.Attribute(X + "Key") ?? (string)item.Attribute(X + "Name")] = value;
                    else if (value != null && collection is IList)
                        ((IList)collection).Add(value);
                }
            }
        }

        private static object Create(XElement element, object component)
        {
            string space = element.Name.NamespaceName;
            Type type = space.StartsWith("clr-namespace:")
                ? FindType(space.Substring("clr-namespace:".Length).Split(';')[0] + "." + element.Name.LocalName)
                : PresentationNamespaces.Select(name => typeof(Application).Assembly.GetType(name + "." + element.Name.LocalName))
                    .FirstOrDefault(found => found != null);
            object value = type == null ? null : Activator.CreateInstance(type);
            Apply(value, element, component);
            return value;
        }

        private static Type FindType(string fullName)
        {
            return AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(fullName))
                .FirstOrDefault(type => type != null);
        }

        private static void Set(object target, string name, string text, object component)
        {
            EventInfo handler = target.GetType().GetEvent(name);
            if (handler != null)
            {
                MethodInfo method = component.GetType().GetMethod(text, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, method));
                return;
            }
            PropertyInfo property = target.GetType().GetProperty(name);
            if (property == null || !property.CanWrite)
                return;
            Type type = property.PropertyType;
            property.SetValue(target, type.IsEnum ? Enum.Parse(type, text)
                : type == typeof(object) ? text : Convert.ChangeType(text, type, CultureInfo.InvariantCulture));
        }
    }
}
