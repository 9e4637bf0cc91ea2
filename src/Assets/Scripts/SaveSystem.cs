/*
 * Saves and loads the game's key/value data as one binary file in the persistent data path, and
 * can copy that file to a backup or delete it. SaveData wraps DataToSave's dictionary in a
 * SaveDate and serializes it with BinaryFormatter. LoadData reads it back through SaveDateBinder,
 * which rejects any type outside a small allowed set. Both show a Saving or Loading label on a
 * scene object while they run.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq.Expressions;
using System;
using UnityEngine.UI;

[System.Serializable]
public class SaveDate
{
    public string PlayerPrefsToSave;

    public string SpielerName;
    public string Geld;
    public string XP;

    /// <summary>
    /// The constructor replaces this with the dictionary held by DataToSave; only the reference is
    /// assigned, so both point to one dictionary object.
    /// </summary>
    public Dictionary<string, string> DataDictionary = new Dictionary<string, string>();


    public SaveDate(DataToSave datatosave)
    {

        #region Dictonary Lader (Login, Rolle, Hintergrundsound, Musik, XPBar)
        DataDictionary = datatosave.DataDictionary;
        #endregion

    }
}

// Lässt beim Laden nur die Typen des Spielstands zu
sealed class SaveDateBinder : SerializationBinder
{
    /// <summary>
    /// SaveDate is resolved by its full name whatever the assembly. Other names go through
    /// Type.GetType, which returns null when the type cannot be resolved. Any type that is not
    /// allowed raises SerializationException and aborts the load.
    /// </summary>
    public override Type BindToType(string assemblyName, string typeName)
    {
        Type type = typeName == typeof(SaveDate).FullName
            ? typeof(SaveDate)
            : Type.GetType(typeName + ", " + assemblyName);

        if (IsAllowed(type))
        {
            return type;
        }

        throw new SerializationException("Unexpected type in save data: " + typeName);
    }

    /// <summary>
    /// Allowed are SaveDate, string, arrays of allowed types, and core-library types from
    /// System.Collections.Generic whose generic arguments are all string, such as
    /// Dictionary&lt;string,string&gt; and its key/value pair arrays. List&lt;int&gt;, for example,
    /// fails on its argument.
    /// </summary>
    static bool IsAllowed(Type type)
    {
        if (type == null)
        {
            return false;
        }

        if (type.IsArray)
        {
            return IsAllowed(type.GetElementType());
        }

        if (type == typeof(SaveDate) || type == typeof(string))
        {
            return true;
        }

        if (type.Namespace != "System.Collections.Generic" || type.Assembly != typeof(string).Assembly)
        {
            return false;
        }

        foreach (Type argument in type.GetGenericArguments())
        {
            if (argument != typeof(string))
            {
                return false;
            }
        }

        return true;
    }
}

public static class SaveSystem
{

    public static void SaveData(DataToSave datatosave)
    {
        SaveIcon(true);
        BinaryFormatter formatter = new BinaryFormatter();
        string path = Application.persistentDataPath + "/SaveData.ppp";
        // FileMode.Create overwrites an existing save file.
        FileStream stream = new FileStream(path, FileMode.Create);

        SaveDate Save = new SaveDate(datatosave);

        formatter.Serialize(stream, Save);
        stream.Close();
        // With false, only the label text is set; the icon object is activated on true but not
        // hidden here.
        SaveIcon(false);
    }

    public static void LoadIcon(bool BOOL)
    {
        if (GameObject.Find("LoadingSaveData") != null)
        {
            // The label is the third child of the first child of LoadingSaveData.
            if (GameObject.Find("LoadingSaveData").transform.GetChild(0).transform.GetChild(2).transform.GetComponent<Text>().text != "Loading...")
            {
                GameObject.Find("LoadingSaveData").transform.GetChild(0).transform.GetChild(2).transform.GetComponent<Text>().text = "Loading...";
            }

            if (BOOL == true)
            {
                GameObject.Find("LoadingSaveData").transform.GetChild(0).gameObject.SetActive(BOOL);
            }

        }
    }

    public static void SaveIcon(bool BOOL)
    {
        if (GameObject.Find("LoadingSaveData") != null)
        {
            if (GameObject.Find("LoadingSaveData").transform.GetChild(0).transform.GetChild(2).transform.GetComponent<Text>().text != "Saving...")
            {
                GameObject.Find("LoadingSaveData").transform.GetChild(0).transform.GetChild(2).transform.GetComponent<Text>().text = "Saving...";
            }

            if (BOOL == true)
            {
                GameObject.Find("LoadingSaveData").transform.GetChild(0).gameObject.SetActive(BOOL);
            }
            
        }
    }

    public static SaveDate LoadData()
    {
        LoadIcon(true);
        string path = Application.persistentDataPath + "/SaveData.ppp";
        if (File.Exists(path))
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new SaveDateBinder();
            FileStream stream = new FileStream(path, FileMode.Open);

            // The cast gives null if the root is an allowed type other than SaveDate; a missing
            // file also returns null below.
            SaveDate save = formatter.Deserialize(stream) as SaveDate;
            stream.Close();
            LoadIcon(false);
            return save;

        }
        else
        {
            LoadIcon(false);
            return null;
        }
    }

    /// <summary>
    /// Copies the save to SaveData_Backup.ppp, deleting an older backup first because File.Copy
    /// without overwrite throws when the target exists. Returns null in every case.
    /// </summary>
    public static SaveDate BackupSaveGame()
    {
        string path = Application.persistentDataPath + "/SaveData.ppp";
        string path_backup = Application.persistentDataPath + "/SaveData_Backup.ppp";

        if (File.Exists(path))
        {
            if(File.Exists(path_backup) == true)
            {
                File.Delete(path_backup);

                File.Copy(path, path_backup);

                return null;
            }
            else
            {
                File.Copy(path, path_backup);

                return null;
            }
        }
        else
        {
            return null;
        }
    }


    /// <summary>
    /// Deletes only the main save file and leaves any backup; returns null in every case.
    /// </summary>
    public static SaveDate DeleteSaveGame()
    {
        string path = Application.persistentDataPath + "/SaveData.ppp";
        if (File.Exists(path))
        {

            File.Delete(path);

            return null;
        }
        else
        {
            return null;
        }
    }

}
