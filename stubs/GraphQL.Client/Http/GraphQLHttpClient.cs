// Stand-in for GraphQL.Client.Http, written for this project: queries and mutations as JSON POSTs over
// HttpClient, subscriptions over a ClientWebSocket speaking graphql-ws (017 WfmProxyService*, LwProxyService).
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.WebSockets;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GraphQL.Client.Abstractions;
using GraphQL.Client.Abstractions.Websocket;

namespace GraphQL.Client.Http
{
    /// <summary>
    /// Posts queries and mutations as JSON through HttpClient and runs subscriptions over one
    /// shared graphql-ws web socket. InitializeWebsocketConnection starts ConnectAsync once and
    /// hands the same task to later callers until it faults, is canceled or the receive loop drops
    /// it. Each subscription takes an id from an incremented counter and registers a Listener under
    /// it, which ReceiveAsync finds by the message id. When the socket closes or fails, every
    /// remaining listener is removed and ended. Disposing the last subscription sends stop, then
    /// connection_terminate, and closes the output.
    /// </summary>
    public class GraphQLHttpClient
    {
        private readonly string _endPoint;
        private readonly IGraphQLJsonSerializer _serializer;
        private readonly ConcurrentDictionary<string, Listener> _subscriptions = new ConcurrentDictionary<string, Listener>();
        private readonly SemaphoreSlim _sendLock = new SemaphoreSlim(1, 1);
        private readonly object _connectionLock = new object();
        private Task _connection;
        private ClientWebSocket _webSocket;
        private int _lastId;

        /// <param name="endPoint">http(s):// for queries and mutations, ws(s):// for subscriptions.</param>
        public GraphQLHttpClient(string endPoint, IGraphQLJsonSerializer serializer)
        {
            _endPoint = endPoint;
            _serializer = serializer;
        }

        /// <summary>
        /// Sends the queries and mutations; its default headers (Authorization) go with each of them.
        /// </summary>
        public HttpClient HttpClient { get; } = new HttpClient();

        public GraphQLHttpClientOptions Options { get; } = new GraphQLHttpClientOptions();

        public Task<GraphQLHttpResponse<T>> SendQueryAsync<T>(GraphQLRequest request, CancellationToken cancellationToken = default)
        {
            return PostAsync<T>(request, cancellationToken);
        }

        public Task<GraphQLHttpResponse<T>> SendMutationAsync<T>(GraphQLRequest request, CancellationToken cancellationToken = default)
        {
            return PostAsync<T>(request, cancellationToken);
        }

        /// <summary>
        /// POSTs {"query", "variables"} and reads {"data", "errors"}. A failed status whose body is no
        /// GraphQL answer comes back as a response with only the status set.
        /// </summary>
        private async Task<GraphQLHttpResponse<T>> PostAsync<T>(GraphQLRequest request, CancellationToken cancellationToken)
        {
            using var content = new StringContent(_serializer.SerializeToString(request), Encoding.UTF8, "application/json");
            using var httpResponse = await HttpClient.PostAsync(_endPoint, content, cancellationToken).ConfigureAwait(false);
            var body = await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
            GraphQLHttpResponse<T> response;
            try
            {
                response = _serializer.Deserialize<GraphQLHttpResponse<T>>(body);
            }
            catch (Exception) when (!httpResponse.IsSuccessStatusCode)
            {
                response = null;
            }
            response ??= new GraphQLHttpResponse<T>();
            response.StatusCode = httpResponse.StatusCode;
            return response;
        }

        /// <summary>
        /// Opens the web socket and completes once the server acknowledged connection_init, whose
        /// payload comes from Options.ConfigureWebSocketConnectionInitPayload. Calls share one connection.
        /// </summary>
        public Task InitializeWebsocketConnection()
        {
            lock (_connectionLock)
            {
                if (_connection == null || _connection.IsFaulted || _connection.IsCanceled)
                {
                    _connection = ConnectAsync();
                }
                return _connection;
            }
        }

        private async Task ConnectAsync()
        {
            var initPayload = Options.ConfigureWebSocketConnectionInitPayload(Options);
            var webSocket = new ClientWebSocket();
            webSocket.Options.AddSubProtocol("graphql-ws");
            try
            {
                await webSocket.ConnectAsync(new Uri(_endPoint), CancellationToken.None).ConfigureAwait(false);
            }
            catch
            {
                webSocket.Dispose();
                throw;
            }
            _webSocket = webSocket;
            var acknowledged = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            _ = ReceiveAsync(webSocket, acknowledged);
            try
            {
                await SendAsync(new GraphQLWebSocketRequest { Type = GraphQLWebSocketMessageType.ConnectionInit, Payload = initPayload }).ConfigureAwait(false);
                await acknowledged.Task.ConfigureAwait(false);
            }
            catch
            {
                // Ends the receive loop, which drops this connection.
                webSocket.Abort();
                throw;
            }
        }

        /// <summary>
        /// A cold stream: subscribing sends start (connecting first if needed), disposing sends stop
        /// and, with no subscription left, closes the web socket. Server data goes to OnNext, a
        /// server error to OnError, complete to OnCompleted; a failing web socket goes to
        /// exceptionHandler (to OnError when there is none), a closed one to OnCompleted.
        /// </summary>
        public IObservable<GraphQLResponse<T>> CreateSubscriptionStream<T>(GraphQLRequest request, Action<Exception> exceptionHandler)
        {
            return Observable.Create<GraphQLResponse<T>>(async observer =>
            {
                var id = Interlocked.Increment(ref _lastId).ToString(CultureInfo.InvariantCulture);
                _subscriptions[id] = new Listener(
                    (type, json) =>
                    {
                        switch (type)
                        {
                            case GraphQLWebSocketMessageType.Data:
                                observer.OnNext(_serializer.Deserialize<GraphQLWebSocketResponse<GraphQLResponse<T>>>(json).Payload);
                                break;
                            case GraphQLWebSocketMessageType.Error:
                                _subscriptions.TryRemove(id, out _);
                                observer.OnError(new InvalidOperationException("GraphQL subscription error: " + json));
                                break;
                            case GraphQLWebSocketMessageType.Complete:
                                _subscriptions.TryRemove(id, out _);
                                observer.OnCompleted();
                                break;
                        }
                    },
                    failure =>
                    {
                        if (failure == null)
                            observer.OnCompleted();
                        else if (exceptionHandler != null)
                            exceptionHandler(failure);
                        else
                            observer.OnError(failure);
                    });
                try
                {
                    await InitializeWebsocketConnection().ConfigureAwait(false);
                    await SendAsync(new GraphQLWebSocketRequest { Id = id, Type = GraphQLWebSocketMessageType.Start, Payload = request }).ConfigureAwait(false);
                }
                catch
                {
                    _subscriptions.TryRemove(id, out _);
                    throw;
                }
                return Disposable.Create(() => _ = StopAsync(id));
            });
        }

        private async Task StopAsync(string id)
        {
            try
            {
                if (_subscriptions.TryRemove(id, out _))
                {
                    await SendAsync(new GraphQLWebSocketRequest { Id = id, Type = GraphQLWebSocketMessageType.Stop }).ConfigureAwait(false);
                }
                if (_subscriptions.IsEmpty && _webSocket is { } webSocket)
                {
                    await SendAsync(new GraphQLWebSocketRequest { Type = GraphQLWebSocketMessageType.ConnectionTerminate }).ConfigureAwait(false);
                    await webSocket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None).ConfigureAwait(false);
                }
            }
            catch (Exception)
            {
                // The web socket is gone already: there is nothing left to stop.
            }
        }

        private async Task SendAsync(GraphQLWebSocketRequest message)
        {
            var webSocket = _webSocket ?? throw new WebSocketException("The web socket is not connected.");
            var bytes = Encoding.UTF8.GetBytes(_serializer.SerializeToString(message));
            await _sendLock.WaitAsync().ConfigureAwait(false);
            try
            {
                await webSocket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None).ConfigureAwait(false);
            }
            finally
            {
                _sendLock.Release();
            }
        }

        /// <summary>
        /// Reads messages until the web socket closes or fails, then ends every subscription left.
        /// </summary>
        private async Task ReceiveAsync(ClientWebSocket webSocket, TaskCompletionSource<bool> acknowledged)
        {
            Exception failure = null;
            try
            {
                var buffer = new byte[8192];
                using var message = new MemoryStream();
                while (webSocket.State == WebSocketState.Open)
                {
                    var result = await webSocket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).ConfigureAwait(false);
                    if (result.MessageType == WebSocketMessageType.Close)
                        break;
                    message.Write(buffer, 0, result.Count);
                    if (!result.EndOfMessage)
                        continue;
                    var json = Encoding.UTF8.GetString(message.ToArray());
                    message.SetLength(0);

                    var header = _serializer.Deserialize<GraphQLWebSocketResponse>(json);
                    switch (header.Type)
                    {
                        case GraphQLWebSocketMessageType.ConnectionAck:
                            acknowledged.TrySetResult(true);
                            break;
                        case GraphQLWebSocketMessageType.ConnectionError:
                            acknowledged.TrySetException(new WebSocketException("GraphQL connection error: " + json));
                            break;
                        default:
                            if (header.Id != null && _subscriptions.TryGetValue(header.Id, out var listener))
                                listener.Receive(header.Type, json);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                failure = ex;
            }

            lock (_connectionLock)
            {
                if (_webSocket == webSocket)
                {
                    _webSocket = null;
                    _connection = null;
                }
            }
            acknowledged.TrySetException(failure ?? new WebSocketException("The web socket closed before connection_ack."));
            foreach (var id in _subscriptions.Keys)
            {
                if (_subscriptions.TryRemove(id, out var listener))
                    listener.End(failure);
            }
            webSocket.Dispose();
        }

        private sealed class Listener
        {
            public Listener(Action<string, string> receive, Action<Exception> end)
            {
                Receive = receive;
                End = end;
            }

            /// <summary>Gets the message type and the whole message.</summary>
            public Action<string, string> Receive { get; }

            /// <summary>Gets the web socket's failure, or null when it closed.</summary>
            public Action<Exception> End { get; }
        }
    }
}
