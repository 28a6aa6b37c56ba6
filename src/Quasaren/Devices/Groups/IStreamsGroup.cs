/*
 * Contract for a group of stream ids, with a way to drop deleted ids and a change event.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Quasaren.Devices.Groups
{
	public interface IStreamsGroup
	{
		List<int> StreamIdList { get; }

		void removeDeletedStreams(int[] streamId);

		event PropertyChangedEventHandler ItemsChanged;
	}
}
