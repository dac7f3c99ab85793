/*
 * Wraps the Android Answers singleton fetched through JNI and forwards logging calls to it,
 * calling the named Java method with the event's Java object.
 */
using UnityEngine;

namespace Fabric.Answers.Internal
{
	internal class AnswersSharedInstanceJavaObject
	{
		private AndroidJavaObject javaObject;

		public AnswersSharedInstanceJavaObject()
		{
			AndroidJavaClass answersClass = new AndroidJavaClass("com.crashlytics.android.answers.Answers");
			javaObject = answersClass.CallStatic<AndroidJavaObject>("getInstance");
		}

		public void Log(string methodName, AnswersEventInstanceJavaObject eventInstance)
		{
			javaObject.Call(methodName, eventInstance.javaObject);
		}
	}
}
