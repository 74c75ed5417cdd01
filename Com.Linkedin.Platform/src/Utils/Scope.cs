/*
 * Wraps the Java Scope class and its nested LIPermission class so C# code can pick permissions and
 * build a scope from them. Each public static permission property reads a static Java field of
 * type LIPermission, caching the field ID but fetching the field value again on every access.
 * Build passes a C# array of permissions to Java's static build method and wraps the Scope it
 * returns, and CreateScope asks that Scope for its string form. Instance members dispatch with the
 * usual threshold check, calling Java virtually for the exact bound type and nonvirtually for
 * managed subclasses, and the handler and n_ pairs let Java reach managed overrides. LIPermission
 * exposes a name and a description through the same pattern and keeps its own class handle.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Linkedin.Platform.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.linkedin.platform.utils']/class[@name='Scope']"
	[global::Android.Runtime.Register ("com/linkedin/platform/utils/Scope", DoNotGenerateAcw=true)]
	public class Scope : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.linkedin.platform.utils']/class[@name='Scope']/field[@name='RW_COMPANY_ADMIN']"
		[Register ("RW_COMPANY_ADMIN")]
		public static global::Com.Linkedin.Platform.Utils.Scope.LIPermission RwCompanyAdmin {
			// Each permission property follows the same steps: resolve the field ID once, read the
			// static field, and wrap the returned local reference.
			get {
				// Static field IDs are looked up with GetStaticFieldID against Scope's class, with
				// the field's JNI type signature naming the nested LIPermission class.
				if (RW_COMPANY_ADMIN_jfieldId == IntPtr.Zero)
					RW_COMPANY_ADMIN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RW_COMPANY_ADMIN", "Lcom/linkedin/platform/utils/Scope$LIPermission;");
				// The field is read on every access, so a new local reference is returned each
				// time rather than a value cached on the C# side.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RW_COMPANY_ADMIN_jfieldId);
				// TransferLocalRef hands the local reference to the wrapper, so the getter itself
				// does not delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Utils.Scope.LIPermission> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cache for the RW_COMPANY_ADMIN field ID, declared after the property that uses it;
		/// IntPtr.Zero means the field has not been resolved yet.
		/// </summary>
		static IntPtr RW_COMPANY_ADMIN_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.linkedin.platform.utils']/class[@name='Scope']/field[@name='R_BASICPROFILE']"
		[Register ("R_BASICPROFILE")]
		public static global::Com.Linkedin.Platform.Utils.Scope.LIPermission RBasicprofile {
			get {
				if (R_BASICPROFILE_jfieldId == IntPtr.Zero)
					R_BASICPROFILE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "R_BASICPROFILE", "Lcom/linkedin/platform/utils/Scope$LIPermission;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, R_BASICPROFILE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Utils.Scope.LIPermission> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Each permission has its own field ID cache because each JNI field ID belongs to one
		/// field.
		/// </summary>
		static IntPtr R_BASICPROFILE_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.linkedin.platform.utils']/class[@name='Scope']/field[@name='R_CONTACTINFO']"
		[Register ("R_CONTACTINFO")]
		public static global::Com.Linkedin.Platform.Utils.Scope.LIPermission RContactinfo {
			get {
				if (R_CONTACTINFO_jfieldId == IntPtr.Zero)
					R_CONTACTINFO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "R_CONTACTINFO", "Lcom/linkedin/platform/utils/Scope$LIPermission;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, R_CONTACTINFO_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Utils.Scope.LIPermission> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr R_CONTACTINFO_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.linkedin.platform.utils']/class[@name='Scope']/field[@name='R_EMAILADDRESS']"
		[Register ("R_EMAILADDRESS")]
		public static global::Com.Linkedin.Platform.Utils.Scope.LIPermission REmailaddress {
			get {
				if (R_EMAILADDRESS_jfieldId == IntPtr.Zero)
					R_EMAILADDRESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "R_EMAILADDRESS", "Lcom/linkedin/platform/utils/Scope$LIPermission;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, R_EMAILADDRESS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Utils.Scope.LIPermission> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr R_EMAILADDRESS_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.linkedin.platform.utils']/class[@name='Scope']/field[@name='R_FULLPROFILE']"
		[Register ("R_FULLPROFILE")]
		public static global::Com.Linkedin.Platform.Utils.Scope.LIPermission RFullprofile {
			get {
				if (R_FULLPROFILE_jfieldId == IntPtr.Zero)
					R_FULLPROFILE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "R_FULLPROFILE", "Lcom/linkedin/platform/utils/Scope$LIPermission;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, R_FULLPROFILE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Utils.Scope.LIPermission> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr R_FULLPROFILE_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.linkedin.platform.utils']/class[@name='Scope']/field[@name='W_SHARE']"
		[Register ("W_SHARE")]
		public static global::Com.Linkedin.Platform.Utils.Scope.LIPermission WShare {
			get {
				if (W_SHARE_jfieldId == IntPtr.Zero)
					W_SHARE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "W_SHARE", "Lcom/linkedin/platform/utils/Scope$LIPermission;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, W_SHARE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Utils.Scope.LIPermission> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr W_SHARE_jfieldId;

		/// <summary>
		/// Shared class handle that FindClass fills on first use; the static properties, Build and
		/// CreateScope all resolve their IDs through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/linkedin/platform/utils/Scope", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java reference. Scope has no public constructor, so instances come
		/// from Java or from Build.
		/// </summary>
		protected Scope (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_build_arrayLcom_linkedin_platform_utils_Scope_LIPermission_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.utils']/class[@name='Scope']/method[@name='build' and count(parameter)=1 and parameter[1][@type='com.linkedin.platform.utils.Scope.LIPermission[]']]"
		[Register ("build", "([Lcom/linkedin/platform/utils/Scope$LIPermission;)Lcom/linkedin/platform/utils/Scope;", "")]
		public static unsafe global::Com.Linkedin.Platform.Utils.Scope Build (params global::Com.Linkedin.Platform.Utils.Scope.LIPermission[] p0)
		{
			// The JNI signature takes an array of Scope$LIPermission and returns a Scope, so the
			// ID is looked up as a static method.
			if (id_build_arrayLcom_linkedin_platform_utils_Scope_LIPermission_ == IntPtr.Zero)
				id_build_arrayLcom_linkedin_platform_utils_Scope_LIPermission_ = JNIEnv.GetStaticMethodID (class_ref, "build", "([Lcom/linkedin/platform/utils/Scope$LIPermission;)Lcom/linkedin/platform/utils/Scope;");
			// Creates a Java array holding the handles of the elements of p0.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// The whole array is passed as the single JValue argument, matching the
				// one-parameter build signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The returned local Scope reference is taken over by the wrapper through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Utils.Scope> (JNIEnv.CallStaticObjectMethod (class_ref, id_build_arrayLcom_linkedin_platform_utils_Scope_LIPermission_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies the Java array's elements back into p0, so changes Java made to them show
				// up in the managed array, and then deletes the array's local reference. The
				// finally block also runs when the call throws.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		static Delegate cb_createScope;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on CreateScope; the delegate wrapping n_CreateScope is
		/// created on first request and cached.
		/// </summary>
		static Delegate GetCreateScopeHandler ()
		{
			if (cb_createScope == null) {
				cb_createScope = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateScope);
			}

			return cb_createScope;
		}

		/// <summary>
		/// Called from Java when a managed Scope subclass overrides CreateScope; it borrows the
		/// object handle and converts the managed string into a new Java string.
		/// </summary>
		static IntPtr n_CreateScope (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Linkedin.Platform.Utils.Scope __this = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Utils.Scope> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CreateScope ());
		}
#pragma warning restore 0169

		static IntPtr id_createScope;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.utils']/class[@name='Scope']/method[@name='createScope' and count(parameter)=0]"
		[Register ("createScope", "()Ljava/lang/String;", "GetCreateScopeHandler")]
		public virtual unsafe string CreateScope ()
		{
			// Instance method ID cached in a static field, since every Scope shares the one
			// class_ref.
			if (id_createScope == IntPtr.Zero)
				id_createScope = JNIEnv.GetMethodID (class_ref, "createScope", "()Ljava/lang/String;");
			try {

				// A virtual call for an exact Scope; for a managed subclass, the Java createScope
				// is called nonvirtually so that a base call from the override does not loop back
				// through n_CreateScope.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_createScope), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createScope", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.linkedin.platform.utils']/class[@name='Scope.LIPermission']"
		[global::Android.Runtime.Register ("com/linkedin/platform/utils/Scope$LIPermission", DoNotGenerateAcw=true)]
		public class LIPermission : global::Java.Lang.Object {

			/// <summary>
			/// Separate from Scope's class handle. Inside LIPermission, class_ref means this
			/// class's own property, so its method IDs are resolved against the nested Java class
			/// rather than against Scope.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/linkedin/platform/utils/Scope$LIPermission", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used by the runtime to wrap existing Java LIPermission objects, such as the values
			/// returned by the Scope permission properties.
			/// </summary>
			protected LIPermission (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.linkedin.platform.utils']/class[@name='Scope.LIPermission']/constructor[@name='Scope.LIPermission' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			
			static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_;

			
			/// <summary>
			/// Cached delegate for a managed override of Description, created on demand by
			/// GetGetDescriptionHandler.
			/// </summary>
			static Delegate cb_getDescription;
#pragma warning disable 0169
			static Delegate GetGetDescriptionHandler ()
			{
				if (cb_getDescription == null) {
					cb_getDescription = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDescription);
				}

				return cb_getDescription;
			}

			/// <summary>
			/// Returns a managed override's description to Java as a new Java string, after
			/// borrowing the caller's handle.
			/// </summary>
			static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Linkedin.Platform.Utils.Scope.LIPermission __this = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Utils.Scope.LIPermission> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Description);
			}
#pragma warning restore 0169

			/// <summary>
			/// Resolved against LIPermission's own class_ref on first access and shared by all
			/// instances.
			/// </summary>
			static IntPtr id_getDescription;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.utils']/class[@name='Scope.LIPermission']/method[@name='getDescription' and count(parameter)=0]"
			public virtual unsafe string Description {
				[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
				get {
					if (id_getDescription == IntPtr.Zero)
						id_getDescription = JNIEnv.GetMethodID (class_ref, "getDescription", "()Ljava/lang/String;");
					try {

						// The threshold check chooses a virtual Java call for an exact
						// LIPermission and a nonvirtual call on the nested Java class for managed
						// subclasses; the result string's local reference is released by
						// GetString.
						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDescription", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate cb_getName;
#pragma warning disable 0169
			static Delegate GetGetNameHandler ()
			{
				if (cb_getName == null) {
					cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
				}

				return cb_getName;
			}

			/// <summary>
			/// Mirrors n_GetDescription for Name: a borrowed handle in, a new Java string out.
			/// </summary>
			static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Linkedin.Platform.Utils.Scope.LIPermission __this = global::Java.Lang.Object.GetObject<global::Com.Linkedin.Platform.Utils.Scope.LIPermission> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Name);
			}
#pragma warning restore 0169

			static IntPtr id_getName;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.utils']/class[@name='Scope.LIPermission']/method[@name='getName' and count(parameter)=0]"
			public virtual unsafe string Name {
				[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
				get {
					// Each getter caches its own method ID; getName and getDescription share only
					// the class handle.
					if (id_getName == IntPtr.Zero)
						id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// LIPermission's threshold is its own class and type, separate from those of the
			/// enclosing Scope.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (LIPermission); }
			}
		}

		/// <summary>
		/// Scope's own threshold pair, which CreateScope uses to choose between a virtual and a
		/// nonvirtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Scope); }
		}
	}
}
