using System;

using Android.Runtime;

namespace Com.Linkedin.Platform.Listeners {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.linkedin.platform.listeners']/interface[@name='AuthListener']"
	[global::Android.Runtime.Register ("com/linkedin/platform/listeners/AuthListener", "", "Com.Linkedin.Platform.Listeners.IAuthListenerInvoker")]
	public interface IAuthListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.listeners']/interface[@name='AuthListener']/method[@name='onAuthError' and count(parameter)=1 and parameter[1][@type='com.linkedin.platform.errors.LIAuthError']]"
		[global::Android.Runtime.Register ("onAuthError", "(Lcom/linkedin/platform/errors/LIAuthError;)V", "GetOnAuthError_Lcom_linkedin_platform_errors_LIAuthError_Handler:Com.Linkedin.Platform.Listeners.IAuthListenerInvoker, LinkedinXamarinSdk")]
		void OnAuthError (Com.Linkedin.Platform.Errors.LIAuthError p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.listeners']/interface[@name='AuthListener']/method[@name='onAuthSuccess' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onAuthSuccess", "()V", "GetOnAuthSuccessHandler:Com.Linkedin.Platform.Listeners.IAuthListenerInvoker, LinkedinXamarinSdk")]
		void OnAuthSuccess ();

	}

}
