using System;

using Android.Runtime;

#pragma warning disable 1591
namespace Com.Linkedin.Platform {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.linkedin.platform']/interface[@name='LISession']"
	[global::Android.Runtime.Register ("com/linkedin/platform/LISession", "", "Com.Linkedin.Platform.ILISessionInvoker")]
	public interface ILISession : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform']/interface[@name='LISession']/method[@name='getAccessToken' and count(parameter)=0]"
		Com.Linkedin.Platform.AccessToken AccessToken {
			// The JNI signature must match the Java getter exactly; the handler string names the
			// invoker method and the LinkedinXamarinSdk assembly used to dispatch calls.
			[global::Android.Runtime.Register ("getAccessToken", "()Lcom/linkedin/platform/AccessToken;", "GetGetAccessTokenHandler:Com.Linkedin.Platform.ILISessionInvoker, LinkedinXamarinSdk")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform']/interface[@name='LISession']/method[@name='isValid' and count(parameter)=0]"
		bool IsValid {
			// "()Z" is the JNI form of a Java method with no parameters that returns a boolean;
			// changing the property type without changing it breaks the binding.
			[global::Android.Runtime.Register ("isValid", "()Z", "GetIsValidHandler:Com.Linkedin.Platform.ILISessionInvoker, LinkedinXamarinSdk")]
			get;
		}

	}

}

namespace Com.Linkedin.Platform.Listeners {
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.linkedin.platform.listeners']/interface[@name='ApiListener']"
	[global::Android.Runtime.Register ("com/linkedin/platform/listeners/ApiListener", "", "Com.Linkedin.Platform.Listeners.IApiListenerInvoker")]
	public interface IApiListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.listeners']/interface[@name='ApiListener']/method[@name='onApiError' and count(parameter)=1 and parameter[1][@type='com.linkedin.platform.errors.LIApiError']]"
		[global::Android.Runtime.Register ("onApiError", "(Lcom/linkedin/platform/errors/LIApiError;)V", "GetOnApiError_Lcom_linkedin_platform_errors_LIApiError_Handler:Com.Linkedin.Platform.Listeners.IApiListenerInvoker, LinkedinXamarinSdk")]
		void OnApiError (Com.Linkedin.Platform.Errors.LIApiError p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform.listeners']/interface[@name='ApiListener']/method[@name='onApiSuccess' and count(parameter)=1 and parameter[1][@type='com.linkedin.platform.listeners.ApiResponse']]"
		[global::Android.Runtime.Register ("onApiSuccess", "(Lcom/linkedin/platform/listeners/ApiResponse;)V", "GetOnApiSuccess_Lcom_linkedin_platform_listeners_ApiResponse_Handler:Com.Linkedin.Platform.Listeners.IApiListenerInvoker, LinkedinXamarinSdk")]
		void OnApiSuccess (Com.Linkedin.Platform.Listeners.ApiResponse p0);

	}
}
