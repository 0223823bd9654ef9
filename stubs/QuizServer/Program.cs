// Stands in for the quiz server host: starts the stand-in on 127.0.0.1 at the port given by --port (8000 by default).
using System;
using Microsoft.Extensions.Hosting;

int port = args.Length > 1 && args[0] == "--port" ? int.Parse(args[1]) : 8000;
var server = QuizServer.Server.Start(port);
Console.WriteLine("Quiz server stand-in listening on " + server.Url);
server.App.WaitForShutdown();
