/*
 * Declares the managed binding of the Java LISession interface, with its access token and validity
 * check as read-only properties. Each getter's Register attribute ties it to a Java method name, a
 * JNI signature and a handler named on the invoker type.
 */
using System;

using Android.Runtime;

#pragma warning disable 1591
namespace Com.Linkedin.Platform {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.linkedin.platform']/interface[@name='LISession']"
	[global::Android.Runtime.Register ("com/linkedin/platform/LISession", "", "Com.Linkedin.Platform.ILISessionInvoker")]
	public interface ILISession : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform']/interface[@name='LISession']/method[@name='getAccessToken' and count(parameter)=0]"
		Com.Linkedin.Platform.AccessToken AccessToken {
			// The JNI signature takes no arguments and returns a com.linkedin.platform.AccessToken
			// object.
			[global::Android.Runtime.Register ("getAccessToken", "()Lcom/linkedin/platform/AccessToken;", "GetGetAccessTokenHandler:Com.Linkedin.Platform.ILISessionInvoker, LinkedinXamarinSdk")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.linkedin.platform']/interface[@name='LISession']/method[@name='isValid' and count(parameter)=0]"
		bool IsValid {
			// The descriptor Z marks a Java boolean return.
			[global::Android.Runtime.Register ("isValid", "()Z", "GetIsValidHandler:Com.Linkedin.Platform.ILISessionInvoker, LinkedinXamarinSdk")]
			get;
		}

	}

}
