// The start: creates the real App, hands it to the phone's part and passes it standard input's lines
// until the app closes.
using System;
using WindowsPhone;

new Phone(new Torbetra.WP8.App()).Run(Console.In);
