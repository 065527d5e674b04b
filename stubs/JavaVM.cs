/*
 * Stand-in for the Android runtime and its Java VM: the Java side. Objects, classes and methods
 * behind IntPtr handles, the widget library's Java classes, and the Java peers of managed types.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Android.Runtime {

	// A call that a Java object of the widget library received.
	public sealed record JavaCall (IntPtr Self, string Method, object[] Args) {
		public override string ToString ()
		{
			return Method + " (" + string.Join (", ", Args.Select (a => a switch {
				IntPtr h => h == IntPtr.Zero ? "null" : "@" + h,
				bool b => b ? "true" : "false",
				_ => Convert.ToString (a, CultureInfo.InvariantCulture),
			})) + ")";
		}
	}

	public static class JavaVM {

		internal sealed class JavaClass {
			public string Name;
			public JavaClass Super;
			public Dictionary<string, JavaMethod> Methods = new Dictionary<string, JavaMethod> ();

			public JavaMethod Find (string name, string signature)
			{
				return Methods.TryGetValue (name + signature, out var m) ? m : Super?.Find (name, signature);
			}
		}

		internal sealed record JavaMethod (string Name, string Signature, Action<IntPtr, object[]> Body);

		internal sealed class JavaObject {
			public JavaClass Class;
			public Dictionary<string, object> Fields = new Dictionary<string, object> ();
		}

		public static readonly List<JavaCall> Calls = new List<JavaCall> ();

		internal static readonly Dictionary<IntPtr, global::Java.Lang.Object> peers = new Dictionary<IntPtr, global::Java.Lang.Object> ();
		static readonly List<object> handles = new List<object> ();
		static readonly Dictionary<object, IntPtr> ids = new Dictionary<object, IntPtr> ();
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();

		static JavaVM ()
		{
			const string draw = "(Landroid/graphics/Canvas;Landroid/support/v7/widget/RecyclerView;Landroid/view/View;FFIZ)V";
			var obj = Define ("java/lang/Object", null, new JavaMethod ("<init>", "()V", (self, a) => { }));
			Define ("android/view/View", obj);
			Define ("android/graphics/Canvas", obj);
			Define ("android/support/v7/recyclerview/BuildConfig", obj);
			// A no-argument constructor is enough here; in the Android support library every
			// RecyclerView constructor takes a Context.
			Define ("android/support/v7/widget/RecyclerView", obj);
			// Here the adapter class can be created directly and its four notify methods only
			// record the call; in the support library RecyclerView.Adapter is abstract and these
			// methods notify its registered observers.
			Define ("android/support/v7/widget/RecyclerView$Adapter", obj,
					Recorded ("notifyItemRangeChanged", "(II)V"), Recorded ("notifyItemRangeInserted", "(II)V"),
					Recorded ("notifyItemMoved", "(II)V"), Recorded ("notifyItemRangeRemoved", "(II)V"));
			// Here the callback class can be created directly and knows only its constructor and
			// the four notifications; in the support library SortedListAdapterCallback is abstract
			// and leaves compare and the item comparisons to subclasses.
			Define ("android/support/v7/widget/util/SortedListAdapterCallback", Define ("android/support/v7/util/SortedList$Callback", obj),
					new JavaMethod ("<init>", "(Landroid/support/v7/widget/RecyclerView$Adapter;)V", (self, a) => Get<JavaObject> (self).Fields ["mAdapter"] = a [0]),
					ToAdapter ("onChanged", "notifyItemRangeChanged"), ToAdapter ("onInserted", "notifyItemRangeInserted"),
					ToAdapter ("onMoved", "notifyItemMoved"), ToAdapter ("onRemoved", "notifyItemRangeRemoved"));
			Define ("android/support/v7/widget/helper/ItemTouchUIUtilImpl", obj,
					Recorded ("clearView", "(Landroid/view/View;)V"), Recorded ("onDraw", draw),
					Recorded ("onDrawOver", draw), Recorded ("onSelected", "(Landroid/view/View;)V"));
		}

		static JavaClass Define (string name, JavaClass super, params JavaMethod[] methods)
		{
			var cls = classes [name] = new JavaClass { Name = name, Super = super };
			foreach (var m in methods)
				cls.Methods.TryAdd (m.Name + m.Signature, m);
			return cls;
		}

		static JavaMethod Recorded (string name, string signature)
		{
			return new JavaMethod (name, signature, (self, a) => Calls.Add (new JavaCall (self, name, a)));
		}

		// The callback tells its adapter of each change with the same two numbers.
		static JavaMethod ToAdapter (string name, string notify)
		{
			return new JavaMethod (name, "(II)V", (self, a) => Call ((IntPtr) Get<JavaObject> (self).Fields ["mAdapter"], notify, "(II)V", a));
		}

		// Java code's new.
		public static IntPtr New (string className, string signature, params object[] args)
		{
			var self = Handle (new JavaObject { Class = FindClass (className) });
			Call (self, "<init>", signature, args);
			return self;
		}

		// A virtual call as Java's own code makes it.
		public static void Call (IntPtr self, string name, string signature, params object[] args)
		{
			Run (Get<JavaObject> (self).Class, self, name, signature, args);
		}

		internal static void Run (JavaClass cls, IntPtr self, string name, string signature, object[] args)
		{
			(cls.Find (name, signature) ?? throw new MissingMethodException (cls.Name, name + signature)).Body (self, args);
		}

		internal static IntPtr Handle (object value)
		{
			if (!ids.TryGetValue (value, out var handle)) {
				handles.Add (value);
				ids [value] = handle = (IntPtr) handles.Count;
			}
			return handle;
		}

		internal static T Get<T> (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				throw new NullReferenceException ("java.lang.NullPointerException");
			return (T) handles [(int) handle - 1];
		}

		internal static JavaClass FindClass (string name)
		{
			return classes.TryGetValue (name, out var cls) ? cls : throw new TypeLoadException ("java.lang.ClassNotFoundException: " + name);
		}

		// A managed type's registered class, or a peer class whose Register-named methods lead to their handlers.
		internal static JavaClass PeerClass (Type type)
		{
			var reg = type.GetCustomAttribute<RegisterAttribute> (false);
			if (reg != null)
				return FindClass (reg.Name);
			string name = "managed/" + type.FullName.Replace ('.', '/');
			if (classes.TryGetValue (name, out var cls))
				return cls;
			var types = new List<Type> ();
			for (var t = type; t != null; t = t.BaseType)
				types.Add (t);
			types.AddRange (type.GetInterfaces ());
			var routes = from t in types
				from m in t.GetMethods (BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				let r = m.GetCustomAttribute<RegisterAttribute> (false)
				where r?.Connector != null
				select Route (t, r);
			return Define (name, PeerClass (type.BaseType), routes.ToArray ());
		}

		static JavaMethod Route (Type declaring, RegisterAttribute r)
		{
			return new JavaMethod (r.Name, r.Signature, (self, args) => {
				var parts = r.Connector.Split (':', 2);
				var owner = parts.Length > 1 ? Type.GetType (parts [1], true) : declaring;
				var handler = (Delegate) owner.GetMethod (parts [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
				var ps = handler.Method.GetParameters ();
				var values = args.Select ((a, i) => a is IntPtr ? a : Convert.ChangeType (a, ps [i + 2].ParameterType, CultureInfo.InvariantCulture));
				handler.DynamicInvoke (new object [] { IntPtr.Zero, self }.Concat (values).ToArray ());
			});
		}
	}
}
