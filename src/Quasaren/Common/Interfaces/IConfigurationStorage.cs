using Seldelor.Utilities.Serializers;
using System.Text.Json;

namespace Quasaren.Common.Interfaces
{
  /// <summary>
  /// The bool Load overloads report success through their return value and hand back config as an
  /// out value. Per the summaries, false means the file is missing or cannot be read for lack of
  /// rights. restoreBackup asks that a backup be restored. The Save overloads default to XML, the
  /// format the Load overloads read by default, and no encryption, so a file saved with encrypt
  /// set has to be loaded with encrypt set as well.
  /// </summary>
  public interface IConfigurationStorage
  {
    /// <summary>
    /// Directory the configuration files are kept in.
    /// </summary>
    string ConfigurationDirectory { get; }

    /// <summary>
    /// Метод для загрузки параметров
    /// </summary>
    /// <typeparam name="T">Тип параметра</typeparam>
    /// <returns>Параметр</returns>
    T Load<T>();

    /// <summary>
    /// Метод для загрузки параметров
    /// </summary>
    /// <typeparam name="T">Тип параметра</typeparam>
    /// <param name="filename">Имя файла для загрузки параметров</param>
    /// <returns>Параметр</returns>
    T Load<T>(string filename);

    /// <summary>
    /// Метод для загрузки параметров
    /// </summary>
    /// <typeparam name="T">Тип параметра</typeparam>
    /// <param name="config">Параметр</param>
    /// <returns>True - ошибка не возникала при чтении файла с параметрами. False - недостаточно прав для чтения файла с параметрами или файл не существует</returns>
    bool Load<T>(out T config);

    /// <summary>
    /// Метод для загрузки параметров
    /// </summary>
    /// <typeparam name="T">Тип параметра</typeparam>
    /// <param name="filename">Имя файла для загрузки параметров</param>
    /// <param name="config">Параметр</param>
    /// <returns>True - ошибка не возникала при чтении файла с параметрами. False - недостаточно прав для чтения файла с параметрами или файл не существует</returns>
    bool Load<T>(string filename, out T config);

    /// <summary>
    /// Метод для загрузки параметров
    /// </summary>
    /// <typeparam name="T">Тип параметра</typeparam>
    /// <param name="config">Параметр</param>
    /// <param name="restoreBackup">
    /// False, if not need to restore backup, otherwise - True
    /// </param>
    /// <returns>True - ошибка не возникала при чтении файла с параметрами. False - недостаточно прав для чтения файла с параметрами или файл не существует</returns>
    bool Load<T>(out T config, bool restoreBackup);

    /// <summary>
    /// Метод для загрузки параметров
    /// </summary>
    /// <typeparam name="T">Тип параметра</typeparam>
    /// <param name="filename">Имя файла для загрузки параметров</param>
    /// <param name="config">Параметр</param>
    /// <param name="restoreBackup">
    /// False, if not need to restore backup, otherwise - True
    /// </param>
    /// <returns>True - ошибка не возникала при чтении файла с параметрами. False - недостаточно прав для чтения файла с параметрами или файл не существует</returns>
    bool Load<T>(string filename, out T config, bool restoreBackup);

    /// <summary>
    /// Метод для загрузки параметров
    /// </summary>
    /// <typeparam name="T">Тип параметра</typeparam>
    /// <param name="filename">Имя файла для загрузки параметров</param>
    /// <param name="config">Параметр</param>
    /// <param name="type">Serialization method</param>
    /// <returns>True - ошибка не возникала при чтении файла с параметрами. False - недостаточно прав для чтения файла с параметрами или файл не существует</returns>
    bool Load<T>(string filename, out T config, SerializationMethod type);

    /// <summary>
    /// Метод для загрузки параметров
    /// </summary>
    /// <typeparam name="T">Тип параметра</typeparam>
    /// <param name="filename">Имя файла для загрузки параметров</param>
    /// <param name="config">Параметр</param>
    /// <param name="type">Serialization method</param>
    /// <param name="encrypt">True - шифровать файл, False - не шифровать</param>
    /// <param name="restoreBackup">
    /// False, if not need to restore backup, otherwise - True
    /// </param>
    /// <returns>True - ошибка не возникала при чтении файла с параметрами. False - недостаточно прав для чтения файла с параметрами или файл не существует</returns>
    bool Load<T>(string filename, out T config, SerializationMethod type, bool encrypt, bool restoreBackup);

    /// <summary>
    /// Метод для загрузки параметров
    /// </summary>
    /// <typeparam name="T">Тип параметра</typeparam>
    /// <param name="filename">Имя файла для загрузки параметров</param>
    /// <param name="config">Параметр</param>
    /// <param name="type">Serialization method</param>
    /// <param name="options">Json serializer options</param>
    /// <param name="encrypt">True - шифровать файл, False - не шифровать</param>
    /// <param name="restoreBackup">
    /// False, if not need to restore backup, otherwise - True
    /// </param>
    /// <returns>True - ошибка не возникала при чтении файла с параметрами. False - недостаточно прав для чтения файла с параметрами или файл не существует</returns>
    bool Load<T>(string filename, out T config, SerializationMethod type, JsonSerializerOptions options, bool encrypt, bool restoreBackup);

    /// <summary>
    /// Метод для сохранения параметров
    /// </summary>
    /// <param name="config">Конфиг для сохранения</param>
    /// <param name="type">Serialization method</param>
    /// <returns>True - сохранение параметров прошло успешно, False - не удалось сохранить параметры</returns>
    bool Save(IConfigurationSave config, SerializationMethod type = SerializationMethod.XML);

    /// <summary>
    /// Метод для сохранения параметров
    /// </summary>
    /// <param name="filename">Имя файла, в который сохранить параметр</param>
    /// <param name="config">Параметр</param>
    /// <param name="type">Serialization method</param>
    /// <param name="saveExt">Сохранять или нет дополнительный параметр</param>
    /// <param name="encrypt">Шифровать или нет файл</param>
    /// <returns>True - сохранение параметров прошло успешно, False - не удалось сохранить параметры</returns>
    bool Save(string filename, object config, SerializationMethod type = SerializationMethod.XML, bool saveExt = false, bool encrypt = false);
  }
}
