#include "plugin.h"

// Hello world example: shows a greeting window.
