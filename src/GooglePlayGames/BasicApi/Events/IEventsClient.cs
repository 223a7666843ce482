/*
 * Fetches every event, or one event by id, from a chosen source and passes the status and results
 * to a callback. It also increments an event by a number of steps.
 */
using GooglePlayGames.BasicApi;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEventsClient
    {
        void FetchAllEvents(DataSource source, System.Action<ResponseStatus, List<IEvent>> callback);

        void FetchEvent(
            DataSource source,
            string eventId,
            System.Action<ResponseStatus, IEvent> callback);

        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
