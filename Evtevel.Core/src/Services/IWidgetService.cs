/*
 * Declares a service that exposes the app's widgets as a read-only sequence.
 */
using System.Collections.Generic;
using Evtevel.Core.Models;

namespace Evtevel.Core.Services
{
	public interface IWidgetService : IService
	{
		IEnumerable<Widget> Widgets { get; }

	}
}
