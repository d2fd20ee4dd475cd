// 代替: MvvmLight の Messenger の置き換え（NuGet が配らないため）。Register と Send だけを持つ。
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalaSoft.MvvmLight.Messaging
{
    public class Messenger
    {
        /// <summary>
        /// Keeps recipients strongly, while MvvmLight's Messenger holds them through weak
        /// references.
        /// </summary>
        private readonly List<Tuple<Type, object, Delegate>> _recipients = new List<Tuple<Type, object, Delegate>>();

        public void Register<TMessage>(object recipient, Action<TMessage> action) =>
            _recipients.Add(Tuple.Create(typeof(TMessage), recipient, (Delegate)action));

        public void Send<TMessage>(TMessage message)
        {
            foreach (var item in _recipients.Where(x => x.Item1 == typeof(TMessage)).ToList())
            {
                ((Action<TMessage>)item.Item3)(message);
            }
        }
    }
}
