/*
 * Declares the contracts for action counters: a display engine that shows counter text on a list
 * of cameras, and a counters engine. The counters engine sets and runs counters, connects to a
 * display engine and saves. It also exchanges lists and values with a server through the
 * IServerClientCommunication methods it inherits.
 */
using Quasaren.Common.Enums.InputOutput;
using System.Collections.Generic;

namespace Quasaren.Common.Base.Counters;

public interface IActionCounterDisplayEngine
{
    void DisplayCounters(List<int> CameraIdList, string TextToDisplay, string identificationMark);
    void DisplayCounterValueFromServer(List<int> CameraIdList, string TextToDisplay, string identificationMark);

}

public interface IActionCountersEngine : IServerClientCommunication
{
    bool SetCounterValue(int Id, int value);
    void ConnectToDisplayEngine(IActionCounterDisplayEngine DisplayEngine);
    void DisplayOnServer_AllCounters();
    void CounterExecute(int counterId, ActionCounterOutputOperationType actionCounterOutputOperationType, int optionalParameter);
    void StartActionCountersList();

    void Save();


}

public interface IServerClientCommunication
{
    void AnswerForListReqest();
    void ResiveValueFromServer(object o, string ip);
    void ResiveListFromServer(object o, string ip);

}
