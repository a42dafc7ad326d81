// Stand-in for the Silverlight 3 runtime and browser plug-in: elements print as text; Main plays the plug-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Controls;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs
    {
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class FrameworkElement
    {
        private readonly Dictionary<string, object> _names = new();

        public object FindName(string name) => _names.GetValueOrDefault(name);

        // Loads the embedded XAML named after the class, as Silverlight's XAML reader does.
        protected void InitializeComponent()
        {
            Load(this, XElement.Load(GetType().Assembly.GetManifestResourceStream(GetType().Name + ".xaml")));
        }

        private void Load(object parent, XElement xaml)
        {
            // Property elements, such as Grid.RowDefinitions, are skipped.
            foreach (var child in xaml.Elements().Where(x => !x.Name.LocalName.Contains('.')))
            {
                var type = GetType().Assembly.GetTypes().First(t => t.Name == child.Name.LocalName);
                var element = Activator.CreateInstance(type);
                foreach (var attribute in child.Attributes())
                {
                    var name = attribute.Name.LocalName;
                    var eventInfo = type.GetEvent(name);
                    var property = type.GetProperty(name);
                    if (name == "Name")
                        _names[attribute.Value] = element;
                    else if (eventInfo != null)
                        eventInfo.AddEventHandler(element, Delegate.CreateDelegate(eventInfo.EventHandlerType, this, attribute.Value));
                    else if (property?.PropertyType == typeof(object))
                        property.SetValue(element, attribute.Value);
                }
                if (parent is Grid grid)
                    grid.Children.Add(element);
                else
                    parent.GetType().GetProperty("Content").SetValue(parent, element);
                Load(element, child);
            }
        }
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public FrameworkElement RootVisual { get; set; }

        protected void InitializeComponent()
        {
        }

        // Runs an action as on the UI thread; an exception escaping it goes to UnhandledException.
        public void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                var e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                UnhandledException?.Invoke(this, e);
                if (!e.Handled)
                    throw;
            }
        }

        // The plug-in: starts the app, then clicks the button named by each argument.
        public static void Main(string[] args)
        {
            var app = (Application)Activator.CreateInstance(typeof(Application).Assembly.GetTypes().First(t => t.IsSubclassOf(typeof(Application))));
            app.Run(() => app.Startup(app, new StartupEventArgs()));
            Console.WriteLine(app.RootVisual);
            foreach (string name in args)
            {
                app.Run(() => ((Button)app.RootVisual.FindName(name)).OnClick());
                Console.WriteLine(app.RootVisual);
            }
            app.Exit?.Invoke(app, EventArgs.Empty);
        }
    }

    public class Deployment
    {
        public static readonly Deployment Current = new();
        public readonly Threading.Dispatcher Dispatcher = new();
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        /// <summary>
        /// Runs the action at once on the calling thread and returns only after it finishes, unlike
        /// Silverlight, which queues it to run later on the UI thread.
        /// </summary>
        public void BeginInvoke(Action action) => action();
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public object Content { get; set; }
        /// <summary>
        /// Throws when Content is null, unlike Silverlight, where a UserControl prints its type
        /// name.
        /// </summary>
        public override string ToString() => Content.ToString();
    }

    public class Grid : FrameworkElement
    {
        public readonly List<object> Children = new();
        public override string ToString() => string.Join(Environment.NewLine, Children);
    }

    public class Button : FrameworkElement
    {
        public object Content { get; set; }
        public event EventHandler<RoutedEventArgs> Click;
        /// <summary>
        /// Raises Click with no null check, so a button with no handler throws
        /// NullReferenceException, unlike Silverlight, whose OnClick is protected and does not
        /// throw when nothing is attached.
        /// </summary>
        public void OnClick() => Click(this, new RoutedEventArgs());
        public override string ToString() => "[" + Content + "]";
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static readonly HtmlWindow Window = new();
    }

    public class HtmlWindow
    {
        // Standard error is the stand-in page's console.
        public void Eval(string script) => Console.Error.WriteLine(script);
    }
}
