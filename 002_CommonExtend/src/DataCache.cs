/*
 * String-keyed cache in which each key gets an expiry time of now plus CacheTimeOut when it is
 * first added. When built with auto-clear, a background thread scans once a minute and removes
 * every entry whose expiry has passed. Without auto-clear, expiry times are recorded but nothing
 * acts on them, and entries stay until Remove or RemoveAll. All reads and writes of both
 * dictionaries lock on _data.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace CommonExtend
{
   /// <summary>
    /// 数据缓存类
   /// </summary>
   public class DataCache<T>
   {
       /// <summary>
       /// Read at Add time, so changing CacheTimeOut affects only keys added afterwards.
       /// </summary>
       private TimeSpan _cacheTimeOut = TimeSpan.FromMinutes(30);//缓存时间  
       /// <summary>
       /// Null when auto-clear is off. It is a background thread, so it does not keep the process
       /// alive, and its loop never exits.
       /// </summary>
       private readonly Thread _cacheClearThread;//缓存清理线程
       private readonly SortedDictionary<string, T> _data = new SortedDictionary<string, T>();//要缓存的数据
       private readonly SortedDictionary<string, DateTime> _dataClear = new SortedDictionary<string, DateTime>();//缓存数据期限
       /// <summary>
       /// 是否自动清理缓存
       /// </summary>
       /// <param name="isAutoClear"></param>
       public DataCache(bool isAutoClear)
       {
            if (isAutoClear)
            {
                _cacheClearThread = new Thread(RemoveTimed)
                {
                    IsBackground = true
                };
                _cacheClearThread.Start();
            }
       }
       /// <summary>
       /// 缓存时间
       /// </summary>
       public TimeSpan CacheTimeOut
       {
           get{return _cacheTimeOut;}
           set{_cacheTimeOut = value;}
       }

       /// <summary>
       /// 获取指定ID值
       /// </summary>
       /// <param name="key"></param>
       /// <returns></returns>
       public T GetValue(string key)
       {
          T Result;
           // Read under the same lock that Add, Remove and the clear thread write under; a missing
           // key returns default(T).
           lock (_data)
           {
               _data.TryGetValue(key, out Result);
           }
           return Result;
       }
       /// <summary>
       /// 增加记录
       /// </summary>
       /// <param name="key"></param>
       /// <param name="value"></param>
       public void Add(string key,T value)
       {
           lock(_data)
           {
               _data[key] = value;
               // Overwriting an existing key replaces the value but keeps its first expiry, so
               // re-adding a key does not extend its life.
               if (!_dataClear.ContainsKey(key))
               {
                   _dataClear[key] = DateTime.Now.Add(CacheTimeOut);
               }
           }
       }
       /// <summary>
       /// 移除某个缓存
       /// </summary>
       /// <param name="key"></param>
       public void Remove(string key)
       {
           lock(_data)
           {
               _data.Remove(key);
               _dataClear.Remove(key);
           }
       }
       /// <summary>
       /// 移除所有
       /// </summary>
       public void RemoveAll()
       {
           lock (_data)
           {
               _data.Clear();
               _dataClear.Clear();
           }
       }
       /// <summary>
       /// 定时清除过期缓存
       /// </summary>
       private void RemoveTimed()
       {
           List<string> delKeys = new List<string>();
           //在被打断之前使用死循环使得一直执行
           while (true)
           {
               DateTime currTime = DateTime.Now;               
               lock (_data)
               {
                   // Expired keys are collected first, because removing from _dataClear while
                   // enumerating it would throw.
                   foreach (var item in _dataClear)
                   {
                       if(item.Value <= currTime)
                       {
                           delKeys.Add(item.Key);
                       }
                   }
                   foreach(var v in delKeys)
                   {
                       _data.Remove(v);
                       _dataClear.Remove(v);
                   }
               }
               // The sleep happens outside the lock so callers are not blocked for the minute. As
               // a result, an entry can outlive its expiry by up to about one polling interval.
               delKeys.Clear();
                
               //下次轮询的时间间隔：1分钟
               Thread.Sleep(TimeSpan.FromMinutes(1));   
           }
       }
   }
}
