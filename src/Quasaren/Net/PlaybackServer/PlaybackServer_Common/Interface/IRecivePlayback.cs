using System;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_Common.Interface
{
    /// <summary>
    /// интерфейс клиентской сессии воспроизведения
    /// </summary>
    public interface IPlaybackSession : IVideoSession, IServerSession
    {
        /// <summary>
        /// функция отправки команд
        /// </summary>
        bool SendCommand(Command.Command cmd);
        
        /// <summary>
        /// Функция отпрпавки служебных блоков данных
        /// </summary>
        /// <param name="data">буфер данных</param>
        bool SendSourceData(byte[] data);
        
        /// <summary>
        /// Логин аутенфицировного клиента
        /// </summary>
        string Login { get; }

        /// <summary>
        /// Сообщает, авторизовался ли клиент
        /// </summary>
        bool IsLogged { get; }

        /// <summary>
        /// время последнего смещения времени потока
        /// </summary>
        DateTime LastSetStartStamp { get;}
    }

    /// <summary>
    /// Интерфейс для обработки команд, обрабатывающий класс должен наследовать интерфейс
    /// </summary>
    public interface IRecivePlayback
    {
        /// <summary>
        /// Обрабатывает команду
        /// </summary>
        /// <param name="cmd">команда</param>
        bool NewCommand(Command.Command cmd);

        /// <summary>
        /// Обрабатывает служебный блок
        /// </summary>
        /// <param name="data">буфер данных</param>
        bool NewSourceData(byte[]data);

        /// <summary>
        /// Called from the session constructor before the listen thread starts.
        /// </summary>
        void SetSession(PlaybackSession session);

        /// <summary>
        /// Called once on the listen thread, after the socket is confirmed readable and before the
        /// first frame.
        /// </summary>
        bool NewConnection();

        /// <summary>
        /// Called from CloseSession. Exceptions are swallowed there and the element is dropped
        /// regardless of the result.
        /// </summary>
        bool Dispose();

        /// <summary>
        /// Логин
        /// </summary>
        string Login { get; set;}
        /// <summary>
        /// Прошел аутефикацию
        /// </summary>
        bool IsLogged {get; set;}

        /// <summary>
        /// время последнего смещения времени потока
        /// </summary>
        DateTime LastSetStartStamp { get;}

        /// <summary>
        /// источник видео
        /// </summary>
        String SelectPath { get; }

        /// <summary>
        /// Клиент (пользователь)
        /// </summary>
        User User { get; }

        /// <summary>
        /// Камера, с которой идет воспроизведения
        /// </summary>
        ICamera LiveStream { get; }
    }
    
}
