using System;
using Evtevel.Core.Events;

namespace Evtevel.Core
{
	/// <summary>
	/// In-app messages and surveys, offered after enough engagement events.
	/// </summary>
	public interface IInAppMessagesService : IService
	{
		void HandleEvent(EventNames eventName);

		void Complete(String message);

		void SurveyClosed();

		void OpenSurveyFailed();
	}
}
