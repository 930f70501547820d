/*
 * Base for bindable objects: subclasses call OnPropertyChanged to raise PropertyChanged, whose
 * backing field is kept out of serialization so subscribed listeners are not serialized with them.
 */
using System;
using System.ComponentModel;

namespace tempbase2.WPF.Data
{
    /// <summary>
    /// 绑定数据的基类：属性改变时通知界面
    /// </summary>
    [Serializable]
    public class WPFProvider : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
