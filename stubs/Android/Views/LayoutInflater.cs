// Stand-in for Android.Views.LayoutInflater (Mono.Android): builds the view tree of a layout file from the app's resources.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Util;

namespace Android.Views
{
	public partial class LayoutInflater : Java.Lang.Object
	{
		static readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type> ();

		protected LayoutInflater (Context context)
		{
			Context = context;
		}

		public Context Context { get; private set; }

		public static LayoutInflater From (Context context)
		{
			return new LayoutInflater (context);
		}

		public virtual View Inflate (int resource, ViewGroup root)
		{
			return Inflate (resource, root, root != null);
		}

		/// <summary>
		/// Builds the layout file's views, each through its (Context, IAttributeSet) constructor,
		/// with <include> expanded and layout parameters from its parent (from root for the top
		/// view); each view gets OnFinishInflate once its children are in.
		/// </summary>
		public virtual View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var view = Create (Context.Resources.GetXml (resource, "layout"), root);
			if (root == null || !attachToRoot)
				return view;
			root.AddView (view);
			return root;
		}

		View Create (XElement element, ViewGroup parent)
		{
			if (element.Name.LocalName == "include")
				return Create (Context.Resources.GetXml (Context.Resources.Resolve ((string)element.Attribute ("layout")), "layout"), parent);
			var attrs = new XmlAttributeSet (element, Context.Resources);
			var view = (View)Activator.CreateInstance (ViewType (element.Name.LocalName), Context, attrs);
			if (parent != null)
				view.LayoutParameters = parent.GenerateLayoutParams (attrs);
			var group = view as ViewGroup;
			if (group != null)
				foreach (var child in element.Elements ())
					group.AddView (Create (child, group));
			view.FinishInflate ();
			return view;
		}

		// Android's views by simple name; the app's and other libraries' by their full name.
		static Type ViewType (string name)
		{
			lock (viewTypes) {
				Type type;
				if (!viewTypes.TryGetValue (name, out type)) {
					var android = typeof (View).Assembly;
					type = name.Contains (".")
						? Find (name)
						: android.GetType ("Android.Widget." + name) ?? android.GetType ("Android.Views." + name);
					if (type == null)
						throw new InflateException ("Binary XML file: Error inflating class " + name);
					viewTypes [name] = type;
				}
				return type;
			}
		}

		// A library that no code has touched yet is loaded from the app's references.
		static Type Find (string name)
		{
			Func<IEnumerable<Assembly>, Type> find = assemblies => assemblies.Select (assembly => assembly.GetType (name)).FirstOrDefault (t => t != null);
			return find (AppDomain.CurrentDomain.GetAssemblies ()) ?? find (Android.App.ActivityThread.App.GetReferencedAssemblies ().Select (Assembly.Load));
		}
	}

	public partial class InflateException : Exception
	{
		public InflateException (string message) : base (message)
		{
		}
	}

	/// <summary>
	/// The attributes of one element of a layout file; those of the app's own namespace name its
	/// attr resources, which styled attributes (customfont) are read by.
	/// </summary>
	class XmlAttributeSet : Java.Lang.Object, IAttributeSet
	{
		readonly XAttribute[] attributes;
		readonly Resources resources;

		public XmlAttributeSet (XElement element, Resources resources)
		{
			attributes = element.Attributes ().Where (a => !a.IsNamespaceDeclaration).ToArray ();
			this.resources = resources;
		}

		public int AttributeCount { get { return attributes.Length; } }

		public int GetAttributeNameResource (int index)
		{
			var name = attributes [index].Name;
			return name.NamespaceName == Resources.AndroidNs ? 0 : resources.GetIdentifier (name.LocalName, "attr", null);
		}

		public string GetAttributeValue (int index)
		{
			return attributes [index].Value;
		}

		public string GetAttributeValue (string namespaceURI, string name)
		{
			var attribute = attributes.FirstOrDefault (a => a.Name == XName.Get (name, namespaceURI ?? ""));
			return attribute == null ? null : attribute.Value;
		}
	}
}
