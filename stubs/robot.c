/* Stand-in for the robots on the far end of the serial link: "robot hexapod PORT" or "robot rover
   PORT". It prints one readable line for each command it decodes (servo controller: 0xAA, 0x84,
   0x87, 0x90, 0x93 and the 3-byte 0xFF; motor controller: 0x88, 0x8A, 0x8C, 0x8E), answers 0x90
   with "range" from world.txt (two bytes, low first) and 0x93 with 0, and in rover mode sends the
   sonar's "R" + "sonar" inches + carriage return about ten times a second, from the program's first
   byte on (a Bluetooth link carries nothing before the phone connects to it). */
#include <fcntl.h>
#include <stdio.h>
#include <string.h>
#include <sys/select.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>
#include "world.h"

static int port;
static int rover;
static int connected;
static double next_sonar;

static double now(void)
{
    struct timespec time;
    clock_gettime(CLOCK_MONOTONIC, &time);
    return time.tv_sec + time.tv_nsec / 1e9;
}

/* Waits for the next byte from the link, sending the sonar's frames meanwhile in rover mode once
   the program has sent its first byte. */
static int next_byte(void)
{
    unsigned char byte;
    for (;;)
    {
        struct timeval wait = { 0, 100000 };
        fd_set ready;
        if (rover && connected && now() >= next_sonar)
        {
            char frame[16];
            int inches = 0;
            world_int("sonar", &inches);
            snprintf(frame, sizeof frame, "R%03d\r", inches);
            write(port, frame, strlen(frame));
            next_sonar = now() + 0.1;
        }
        FD_ZERO(&ready);
        FD_SET(port, &ready);
        if (select(port + 1, &ready, NULL, NULL, &wait) > 0)
        {
            if (read(port, &byte, 1) != 1)
                return -1;
            connected = 1;
            return byte;
        }
    }
}

int main(int argc, char **argv)
{
    struct termios settings;
    int command;
    if (argc != 3 || (strcmp(argv[1], "hexapod") != 0 && strcmp(argv[1], "rover") != 0))
    {
        fprintf(stderr, "usage: robot hexapod|rover PORT\n");
        return 2;
    }
    rover = strcmp(argv[1], "rover") == 0;
    port = open(argv[2], O_RDWR | O_NOCTTY);
    if (port < 0)
    {
        perror(argv[2]);
        return 1;
    }
    tcgetattr(port, &settings);
    cfmakeraw(&settings);
    tcsetattr(port, TCSANOW, &settings);
    setvbuf(stdout, NULL, _IOLBF, 0);
    printf("%s on %s\n", argv[1], argv[2]);
    while ((command = next_byte()) >= 0)
    {
        if (command == 0xAA)
            printf("baud rate detect\n");
        else if (command == 0x84 || command == 0x87)
        {
            int channel = next_byte();
            int low = next_byte();
            int high = next_byte();
            printf("%s channel %d: %d\n", command == 0x84 ? "target" : "speed", channel, low + (high << 7));
        }
        else if (command == 0x90)
        {
            int range = 0;
            unsigned char reply[2];
            int channel = next_byte();
            world_int("range", &range);
            reply[0] = range & 0xFF;
            reply[1] = (range >> 8) & 0xFF;
            write(port, reply, 2);
            printf("get position channel %d: %d\n", channel, range);
        }
        else if (command == 0x93)
        {
            unsigned char reply = 0;
            write(port, &reply, 1);
            printf("get moving state: 0\n");
        }
        else if (command == 0xFF)
        {
            int channel = next_byte();
            int value = next_byte();
            printf("servo channel %d: %d\n", channel, value);
        }
        else if (command == 0x88 || command == 0x8A || command == 0x8C || command == 0x8E)
        {
            int speed = next_byte();
            printf("motor M%d %s: %d\n", command >= 0x8C, (command & 2) ? "reverse" : "forward", speed);
        }
        else
            printf("unknown byte 0x%02X\n", command);
    }
    return 0;
}
