using System;
using System.Net.Sockets;
using System.ServiceModel;
using TimeKeeper.Agent.Service;

namespace TimeKeeper.Agent
{
    /// <summary>
    /// 로컬 보안 서비스 연결 도우미. The endpoint "NMService" and its binding come from App.config.
    /// </summary>
    public class NMServiceHelper
    {
        public static NMServiceHelper shared = new NMServiceHelper();

        private ChannelFactory<INMService> m_factory = null;
        public INMService service = null;

        /// <summary>
        /// Opens a channel to the local service; false (logged) when it does not answer within
        /// the given seconds.
        /// </summary>
        public bool Open(int seconds)
        {
            try
            {
                m_factory = new ChannelFactory<INMService>("NMService");
                Uri uri = m_factory.Endpoint.Address.Uri;

                // An HTTP channel opens without touching the service, so the port is tried first.
                using (TcpClient probe = new TcpClient())
                {
                    if (!probe.ConnectAsync(uri.Host, uri.Port).Wait(TimeSpan.FromSeconds(seconds)))
                    {
                        throw new TimeoutException(uri.ToString());
                    }
                }

                service = m_factory.CreateChannel();
                IClientChannel channel = (IClientChannel)service;
                channel.OperationTimeout = TimeSpan.FromSeconds(seconds);
                channel.Open(TimeSpan.FromSeconds(seconds));
                return true;
            }
            catch (Exception ex)
            {
                NLog.LogManager.GetCurrentClassLogger().Trace("NMServiceHelper Open 실패 : " + ex.Message);
                Close();
                return false;
            }
        }

        /// <summary>
        /// Closes the channel, or aborts a faulted one. Safe to call when Open failed.
        /// </summary>
        public void Close()
        {
            foreach (ICommunicationObject item in new ICommunicationObject[] { service as ICommunicationObject, m_factory })
            {
                if (item == null)
                {
                    continue;
                }

                try
                {
                    if (item.State == CommunicationState.Faulted)
                    {
                        item.Abort();
                    }
                    else
                    {
                        item.Close();
                    }
                }
                catch
                {
                    item.Abort();
                }
            }

            service = null;
            m_factory = null;
        }
    }
}
