/*
 * Persists small client settings and text files on the device. The language code, last server id,
 * last login result and self-login entity live in Unity PlayerPrefs, the last two stored as JSON.
 * The file helpers read and write UTF-8 text under Application.persistentDataPath and create any
 * folders named in a slash-separated file name.
 */
using System;
using System.Text;
using System.IO;

using UnityEngine;
using Newtonsoft.Json;

using Acme.Blocks;
using Acme.Protoes;
using Acme.Server.Common;

namespace Acme.Svc
{
    public class LocalSvc : SvcBase<LocalSvc>
    {
        public LocalSvc() { }

        public void SaveLangCode(string langCode)
        {
            PlayerPrefs.SetString("LangCode", langCode);
            PlayerPrefs.Save();
        }

        public string ReadLangCode(string defaultLangCode)
        {
            // A saved LangCode always wins, and the system language only changes the fallback. The
            // match is exact, so only a system language whose lowercased name is exactly chinese
            // switches the fallback to zh.
            string locLang = Application.systemLanguage.ToString().ToLower();
            if (locLang == "chinese")
            {
                defaultLangCode = "zh";
            }
            return PlayerPrefs.GetString("LangCode", defaultLangCode);
        }

        public void SetSelfLogin(SelfLoginEntity entity)
        {
            // The key is the type's full name, so renaming or moving SelfLoginEntity makes earlier
            // saved data unreachable. A null entity deletes the key instead of storing null.
            string key = typeof(SelfLoginEntity).FullName;
            if (entity != null)
            {
                string json = JsonConvert.SerializeObject(entity);
                PlayerPrefs.SetString(key, json);
            }
            else
            {
                PlayerPrefs.DeleteKey(key);
            }
        }

        public SelfLoginEntity GetSelfLogin()
        {
            string key = typeof(SelfLoginEntity).FullName;
            string json = PlayerPrefs.GetString(key, string.Empty);
            // A missing or empty entry yields null rather than a default entity.
            if (string.IsNullOrEmpty(json)) return null;
            return JsonConvert.DeserializeObject<SelfLoginEntity>(json);
        }

        public void SaveLastEnterServerId(string serverId)
        {
            PlayerPrefs.SetString("LastEnterServerId", serverId);
            PlayerPrefs.Save();
        }

        public string ReadLastEnterServerId()
        {
            return PlayerPrefs.GetString("LastEnterServerId", string.Empty);
        }

        public void SaveLastLoginRst(U8LoginResult loginRst)
        {
            string json = JsonConvert.SerializeObject(loginRst);
            PlayerPrefs.SetString("LastLoginRst", json);
            PlayerPrefs.Save();
        }

        public U8LoginResult ReadLastLoginRst()
        {
            U8LoginResult loginRst = null;
            string json = PlayerPrefs.GetString("LastLoginRst", string.Empty);
            if (!string.IsNullOrEmpty(json))
            {
                // Any deserialization failure is treated the same as no saved result and returns
                // null.
                try
                {
                    loginRst = JsonConvert.DeserializeObject<U8LoginResult>(json);
                }
                catch
                {
                    loginRst = null;
                }
            }
            return loginRst;
        }

        public void CreateDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
        public void SaveFile(string fileName, string content)
        {
            string path = Path.Combine(Application.persistentDataPath, fileName);
            // FileMode.CreateNew below throws if the file exists, so an existing file is deleted
            // first. Folders are only created when the file is absent.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            else
            {
                // Every segment but the last is a folder. For a/b/c.txt this creates
                // persistentDataPath/a, then persistentDataPath/a/b, and the stream below writes
                // c.txt.
                string[] dirs = fileName.Split('/');
                string curPath = Application.persistentDataPath;
                for (int i = 0; i < dirs.Length - 1; ++i)
                {
                    curPath = Path.Combine(curPath, dirs[i]);
                    CreateDirectory(curPath);
                }
            }
            using (FileStream writeStream = new FileStream(path, FileMode.CreateNew))
            {
                byte[] sendBytes = Encoding.UTF8.GetBytes(content);
                writeStream.Write(sendBytes, 0, sendBytes.Length);
            }
        }

        public string ReadFile(string fileName)
        {
            string content = string.Empty;
            string path = Path.Combine(Application.persistentDataPath, fileName);
            if (File.Exists(path))
            {
                //读文件
                using (FileStream readStream = new FileStream(path, FileMode.Open))
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        //首次读取文件数据
                        byte[] buff = new byte[1024];
                        int readTotal = 0;
                        int readCount = 0;
                        // Reads 1024-byte chunks until Read returns 0, then decodes the whole
                        // buffer as UTF-8. For a 2500-byte file the reads would typically return
                        // 1024, 1024, 452 and then 0. A missing file returns an empty string.
                        do
                        {
                            readCount = readStream.Read(buff, 0, buff.Length);
                            readTotal += readCount;
                            memoryStream.Write(buff, 0, readCount);
                        } while (readCount > 0);
                        //保存结果
                        content = Encoding.UTF8.GetString(memoryStream.ToArray());
                    }
                }
            }
            return content;
        }

        public void DeleteFile(string fileName)
        {
            string path = Path.Combine(Application.persistentDataPath, fileName);
            // Deleting a file that does not exist is a no-op.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
    }//end class
}//end namespace
