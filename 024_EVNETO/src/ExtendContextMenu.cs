/*
 * Collects context-menu items for object types and registers them with the host application's
 * right-click menu. Add creates a MenuItem that queues the given command on the active document
 * when clicked, and groups items into one ContextMenuExtension per runtime Type. Attach and Detach
 * add or remove every extension for the matching RX class. A type first added after Attach gets no
 * registered extension until Attach runs again.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;

using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Windows;

using log4net;

using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.Common;
using Itjp.Ijcad.Colors;
using EVNETO.Common.Utility;
using System.Windows.Forms;
using EVNETO.Command.Helper;
using System.Runtime.Serialization.Formatters.Binary;
using EVNETO.PageObject;

namespace EVNETO
{
    namespace Common
    {
        namespace EVNETOApp
        {
            /// <summary>
            ///  コンテキストメニュー拡張クラス
            /// </summary>
            public class ExtendContextMenu
            {
                /// <summary>
                /// One extension per Type. Add appends to the existing extension, so a type never
                /// gets a second one.
                /// </summary>
                private Dictionary<Type, ContextMenuExtension> _aryCmd = new Dictionary<Type, ContextMenuExtension> { };

                public ExtendContextMenu()
                {
                }

                /// <summary>
                /// コンテキストメニューにオブジェクトを設定する
                /// </summary>
                public void Attach()
                {
                    if (_aryCmd.Count > 0)
                    {
                        foreach (var item in _aryCmd)
                        {
                            // RXObject.GetClass maps the managed type to its runtime class, which
                            // is disposed once registration is done.
                            using (RXClass rXClass = RXObject.GetClass(item.Key))
                            {
                                Itjp.Ijcad.ApplicationServices.Application.AddObjectContextMenuExtension(rXClass, item.Value);
                            }
                        }
                    }
                }

                /// <summary>
                /// コンテキストメニューからオブジェクトを削除する
                /// </summary>
                public void Detach()
                {
                    if (_aryCmd.Count > 0)
                    {
                        foreach (var item in _aryCmd)
                        {
                            using (RXClass rXClass = RXObject.GetClass(item.Key))
                            {
                                // Removal must pass the same ContextMenuExtension instances that
                                // Attach registered. This dictionary keeps those instances.
                                Itjp.Ijcad.ApplicationServices.Application.RemoveObjectContextMenuExtension(rXClass, item.Value);
                            }
                        }
                    }
                }

                /// <summary>
                /// 指定されたオブジェクトに固有のコンテキストメニュー要素を追加
                /// </summary>
                /// <param name="type">オブジェクトタイプ</param>
                /// <param name="title">メニュータイトル</param>
                /// <param name="command">メニューコマンド</param>
                public void Add(Type type, string title, string command)
                {
                    Itjp.Ijcad.Windows.MenuItem mi = new Itjp.Ijcad.Windows.MenuItem(title);
                    // The lambda captures the command name. On click it sends "_.NAME " with a
                    // trailing space as Enter; the underscore asks for the language-independent
                    // command name and the dot for the built-in definition. For example, "ERASE"
                    // sends "_.ERASE ".
                    mi.Click += (sender, e) => 
                    {
                        // Uses the document that is active when the item is clicked, not the one
                        // active when Add ran.
                        Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute(string.Format("_.{0} ", command), true, false, false);
                    };
                    if (!_aryCmd.ContainsKey(type))
                    {
                         _aryCmd.Add(type, new ContextMenuExtension());
                    }
                    _aryCmd[type].MenuItems.Add(mi);
                }
            }
        }
    }
}
