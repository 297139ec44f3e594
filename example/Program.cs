// Plays the PLC runtime for SF_EDM_V1_00: one cycle per line of standard input, in real time.
using System;

var block = new SF_EDM_V1_00();
block.__coldstart();
string line;
while ((line = Console.ReadLine()) != null) {
    string[] fields = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    int[] values = new int[7];
    // Only a line of exactly seven integers runs a cycle; anything else prints the usage and skips
    // the line, so the block's state is left untouched.
    bool valid = fields.Length == 7;
    for (int i = 0; valid && i < 7; i++) {
        valid = int.TryParse(fields[i], out values[i]);
    }
    if (!valid) {
        Console.WriteLine("A line holds seven numbers: Activate S_OutControl S_EDM1 S_EDM2 MonitoringTime S_StartReset Reset (0 or 1 for each BOOL, milliseconds for MonitoringTime)");
        continue;
    }
    // Any nonzero number counts as true, so "2" sets the input just as "1" does.
    block.Activate = values[0] != 0;
    block.S_OutControl = values[1] != 0;
    block.S_EDM1 = values[2] != 0;
    block.S_EDM2 = values[3] != 0;
    block.MonitoringTime = values[4];
    block.S_StartReset = values[5] != 0;
    block.Reset = values[6] != 0;
    // Each accepted line is one cycle, and the timers run on the real clock, so the pause between
    // lines counts toward MonitoringTime.
    block.__SF_EDM_V1_00();
    Console.WriteLine($"Ready={(block.Ready ? 1 : 0)} S_EDM_Out={(block.S_EDM_Out ? 1 : 0)} Error={(block.Error ? 1 : 0)} DiagCode={block.DiagCode}");
}
